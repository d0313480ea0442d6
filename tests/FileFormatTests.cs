/*
 * Round-trips sample files through the file formats. A file is exported, then handed to
 * StandardDetector, which picks a format from its contents and the normes found in NormesDir. It
 * is then imported back through that format's asynchronous StartImport. Import blocks on the
 * OnProcessEnd event, so each test reads the result synchronously. The tests cover the native
 * database format, the text export, a file of an unknown norme and import errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using SOLROBEX.Database;
using SOLROBEX.File;
using SOLROBEX.File.SourceAnalyzer;
using SOLROBEX.Norme.File;
using Tools;
using Xunit;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.Tests
{
    public class FileFormatTests
    {
        /// <summary>
        /// Without content, the path names a file that does not exist yet. An export writes it, or
        /// an import reads it as a missing file. Content is written in ISO-8859-1.
        /// </summary>
        private static string TempFile(string content = null)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            if (content != null)
                System.IO.File.WriteAllText(path, content, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            return path;
        }

        private static FileFormatBase Detect(string path)
        {
            NormeFileCollection normes = new NormeFileCollection();
            // The normes are reloaded on every call. Analyze returns null when no format accepts
            // the file.
            normes.DetectNormes(NormeTests.NormesDir);
            return new StandardDetector(normes, path).Analyze();
        }

        private static Fichier Import(FileFormatBase format, string path, out bool isNative)
        {
            Fichier result = null;
            bool native = false;
            ManualResetEvent end = new ManualResetEvent(false);
            // The handler only stores the file and the native flag, then releases the wait. A
            // failed import delivers a null file.
            format.OnProcessEnd += (type, pathname, nat, file, errors, progress) => { result = file; native = nat; end.Set(); };
            format.StartImport(path);
            // Fails the test if the import has not ended within 30 seconds.
            Assert.True(end.WaitOne(30000));
            isNative = native;
            return result;
        }

        private static void Set(SousGroupe sg, string code, object value)
        {
            // TypedValue takes the value in its own type (DateTime, decimal or string), unlike the
            // string Value.
            sg.GetOrCreateRubrique(sg.Structure.GetRubrique(code)).TypedValue = value;
        }

        [Fact]
        public void TheNativeFileIsSavedDetectedAndReadBack()
        {
            Fichier f = DatabaseTests.NewFile();
            // The contract is marked delayed so the test can check that the flag survives the
            // save.
            DatabaseTests.AddSalarie(f.GetSousGroupes("S21.G00.11").Single(), "DUPONT").AddSousGroupe("S21.G00.40").SetDelayed(true);
            string path = TempFile();
            FileFormatBase db = new FileFormatDB(null) { Database = f, Norme = f.NormeFile };
            Assert.True(db.Export(path, null, true));

            FileFormatBase detected = Detect(path);
            Assert.IsType<FileFormatDB>(detected);
            bool isNative;
            Fichier read = Import(detected, path, out isNative);
            Assert.True(isNative);
            Assert.Empty(detected.Errors);
            Assert.Equal(DatabaseTests.Text(f), DatabaseTests.Text(read));
            Assert.True(read.GetSousGroupes("S21.G00.40").Single().Delayed);
        }

        [Fact]
        public void TheTextExportIsDetectedAndImportedBackAsWritten()
        {
            Fichier f = DatabaseTests.NewFile();
            Set(f.GetSousGroupes("S20.G00.05").Single(), "S20.G00.05.005", new DateTime(2024, 3, 1));
            SousGroupe etablissement = f.GetSousGroupes("S21.G00.11").Single();
            // The address holds a comma, an apostrophe and an accented letter, to check that they
            // come back unchanged through the text export.
            Set(etablissement, "S21.G00.11.003", "1, rue de l'Église");
            foreach (string nom in new[] { "Dupont", "Martin" })
            {
                SousGroupe salarie = DatabaseTests.AddSalarie(etablissement, nom);
                Set(salarie, "S21.G00.30.006", new DateTime(1980, 5, 17));
                SousGroupe contrat = salarie.AddSousGroupe("S21.G00.40");
                Set(contrat, "S21.G00.40.014", 21.5m);
                Set(contrat, "S21.G00.40.016", "0830");
                Set(salarie.AddSousGroupe("S21.G00.51"), "S21.G00.51.013", 1500m);
            }
            string path = TempFile();
            string log = TempFile();
            FileFormatSOLROBEXText export = (FileFormatSOLROBEXText)FileFormatBase.Alloc(f.Structure.Generators[0]);
            export.Database = f;
            export.Norme = f.NormeFile;
            export.LineToRub = new Dictionary<int, Rubrique>();
            Assert.True(export.Export(path, log, false));
            Assert.Equal("S10.G00.00.006", export.LineToRub[1].Code);
            Assert.Contains(path, System.IO.File.ReadAllText(log));

            FileFormatBase detected = Detect(path);
            Assert.IsType<FileFormatSOLROBEXText>(detected);
            bool isNative;
            Fichier read = Import(detected, path, out isNative);
            Assert.False(isNative);
            Assert.Empty(detected.Errors);
            Assert.Equal(DatabaseTests.Text(f), DatabaseTests.Text(read));
            Assert.Equal(2, read.GetSousGroupes("S21.G00.40").Count());
            Assert.Equal(21.5m, read.GetSousGroupes("S21.G00.40").First().GetRubrique("S21.G00.40.014").TypedValue);
            Assert.Equal("1980-05-17", read.GetSousGroupes("S21.G00.30").First().GetRubrique("S21.G00.30.006").Value);
        }

        [Fact]
        public void AnUnknownFileIsNotDetected()
        {
            // The only line names a norme that is not in NormesDir, so no format accepts the file.
            Assert.Null(Detect(TempFile("S10.G00.00.006,'AUTRE-NORME'\n")));
        }

        [Fact]
        public void ImportsReportAnUnknownCodeAndAMissingFile()
        {
            // The lines are a code with no value, a code the norme lacks, the norme name, then a
            // known rubrique. Only the unknown code gives an error, a warning, and the known
            // rubrique is still read into the single group.
            string path = TempFile("S10.G00.00.005\nS00.G00.00.001,'X'\nS10.G00.00.006,'EXEMPLE-P01'\nS10.G00.00.008,'01'\n");
            FileFormatBase text = Detect(path);
            bool isNative;
            Fichier read = Import(text, path, out isNative);
            Error unknown = text.Errors.Single();
            Assert.Equal(Error.ErrorType.Warning, unknown.Type);
            Assert.Contains("S00.G00.00.001", unknown.Message);
            Assert.Single(read.SousGroupes);
            Assert.Equal("01", read.SousGroupes[0].GetRubrique("S10.G00.00.008").Value);

            // Importing a path that does not exist yields no file and a fatal error.
            FileFormatBase missing = new FileFormatDB(null) { Norme = text.Norme };
            Assert.Null(Import(missing, TempFile(), out isNative));
            Assert.True(missing.Errors.IsFatal);
        }
    }
}
