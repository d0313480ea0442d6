/*
 * Copies every sous-groupe of a Fichier, with its rubriques, into two new tables of an SQLite file
 * at the given path. Write creates both tables, then inserts each sous-groupe row followed by the
 * rows of its rubriques. Execute binds values by position to @p0, @p1 and so on.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using SOLROBEX.Database;

namespace EditeurSOLROBEX.StimulReport
{
    /// <summary>
    /// Writes the SQLite copy of a file that the report models read: tables
    /// SousGroupe(ID, Code, ParentID, Display) and Rubrique(SousGroupeID, Code, Value).
    /// </summary>
    static class ReportDatabase
    {
        public static void Write(Fichier fichier, string path)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = path;
            using (SQLiteConnection connection = new SQLiteConnection(builder.ToString()))
            {
                connection.Open();
                // One transaction covers the table creation and every insert. If any statement
                // throws, the transaction is disposed without being committed and nothing is kept.
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                {
                    Execute(connection, "CREATE TABLE SousGroupe (ID INTEGER PRIMARY KEY, Code TEXT, ParentID INTEGER, Display TEXT)");
                    Execute(connection, "CREATE TABLE Rubrique (SousGroupeID INTEGER, Code TEXT, Value TEXT)");
                    foreach (SousGroupe sg in fichier.AllSousGroupes)
                    {
                        // A root sous-groupe has no parent, so its ParentID is stored as NULL.
                        Execute(connection, "INSERT INTO SousGroupe VALUES (@p0, @p1, @p2, @p3)", sg.ID, sg.Code, sg.Parent == null ? null : sg.Parent.ID, sg.DisplayString);
                        // A null Rubriques list is treated as empty, so the sous-groupe row is
                        // still written.
                        foreach (Rubrique rub in sg.Rubriques ?? new List<Rubrique>())
                            Execute(connection, "INSERT INTO Rubrique VALUES (@p0, @p1, @p2)", sg.ID, rub.Code, rub.Value);
                    }
                    transaction.Commit();
                }
            }
        }

        private static void Execute(SQLiteConnection connection, string sql, params object[] values)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                // Value i is bound to @pi, so the values must follow the order of the placeholders
                // in the SQL.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                command.ExecuteNonQuery();
            }
        }
    }
}
