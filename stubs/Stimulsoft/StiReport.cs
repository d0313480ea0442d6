// Stand-in for Stimulsoft.Report (the report engine): a report model file holds one SQL query,
// which rendering runs on the report's first SQLite database.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report
{
    public class StiReport : Component
    {
        private string query;

        public StiDictionary Dictionary { get; } = new StiDictionary();

        /// <summary>Reads the model file: its whole text is the query.</summary>
        public void Load(string path)
        {
            query = System.IO.File.ReadAllText(path);
        }

        /// <summary>The rows the query reads from the first database.</summary>
        public DataTable Render()
        {
            DataTable table = new DataTable();
            using (SQLiteConnection connection = new SQLiteConnection(Dictionary.Databases[0].ConnectionString))
            using (SQLiteCommand command = new SQLiteCommand(query, connection))
            {
                connection.Open();
                using (SQLiteDataReader reader = command.ExecuteReader())
                    table.Load(reader);
            }
            return table;
        }
    }
}

namespace Stimulsoft.Report.Dictionary
{
    public class StiDictionary
    {
        public List<StiSQLiteDatabase> Databases { get; } = new List<StiSQLiteDatabase>();
    }

    public class StiSQLiteDatabase
    {
        public StiSQLiteDatabase(string name, string connectionString)
        {
            Name = name;
            ConnectionString = connectionString;
        }

        public string Name { get; private set; }
        public string ConnectionString { get; private set; }
    }
}
