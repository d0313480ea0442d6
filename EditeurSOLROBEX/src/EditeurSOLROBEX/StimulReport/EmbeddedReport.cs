/*
 * Wraps a Stimulsoft report around one SQLite database file at DBPath. BuildTempPath gives a fresh
 * path for that file. Load reads a report template and makes that file the report's only database,
 * and disposing the report deletes the file.
 */
using SOLROBEX.Norme;
using SOLROBEX.Norme.ModeleStimul;
using Stimulsoft.Report.Dictionary;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace EditeurSOLROBEX.StimulReport
{
    public class EmbeddedReport : Stimulsoft.Report.StiReport
    {
        public string DBPath { get; private set; }
        public Norme Structure { get; private set; }

        public EmbeddedReport(Norme norme, string path)
            : base()
        {
            DBPath = path;
            Structure = norme;
        }

        public static string BuildTempPath()
        {
            // GetTempFileName creates an empty .tmp file, deleted at once; the path with the
            // .sqlite extension is a separate, new name.
            string tempFile = Path.GetTempFileName();
            File.Delete(tempFile);
            return Path.ChangeExtension(tempFile, "sqlite");
        }

        public void Load(ModeleStimul model)
        {
            if (model != null)
            {
                // Loading the template first brings in its own dictionary, so the databases are
                // cleared afterwards. A null model leaves the report unchanged.
                this.Load(model.Path);
                var builder = new SQLiteConnectionStringBuilder();
                builder.DataSource = DBPath;
                StiSQLiteDatabase sqliteDatabase = new StiSQLiteDatabase("ReportSQLite", builder.ToString());

                //On supprime les BDD existantes et on ajoute la base en cours
                this.Dictionary.Databases.Clear();
                this.Dictionary.Databases.Add(sqliteDatabase);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The file is deleted only on explicit disposal and only if it exists. An IOException,
            // for example while the file is still in use, leaves it on disk; other exceptions from
            // File.Delete propagate.
            if (disposing && !(string.IsNullOrEmpty(DBPath)) && File.Exists(DBPath))
            {
                try
                {
                    File.Delete(DBPath);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
