/*
 * Checks where the declaration wizard writes a declaration and its log. With a path given, both go
 * beside it, with the extension changed. With no path, they go in the -databases folder under the
 * sample norme's name, EXEMPLE-P01. Each test builds a sample file, calls Declare on the form and
 * reads what it wrote from disk.
 */
using System.IO;
using System.Linq;
using System.Text;
using EditeurSOLROBEX;
using EditeurSOLROBEX.WizardDeclare;
using SOLROBEX.Database;
using Xunit;

namespace SOLROBEX.Tests
{
    public class DeclareWizardTests
    {
        private static string TempDir()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        [Fact]
        public void DeclareWritesTheDeclarationBesideTheFileWithItsLogAndMarksTheFileModified()
        {
            string dir = TempDir();
            Fichier f = DatabaseTests.NewFile();
            string output = Path.Combine(dir, "base.dsn");
            // The given path ends in .xdsn. OutputPath must be that path ending in .dsn, and the
            // log must be base.declLog in the same folder.
            using (FormWizardDeclare form = new FormWizardDeclare(f, f.NormeFile, new ProgramArguments(new string[0]), Path.Combine(dir, "base.xdsn")))
            {
                Assert.Equal(output, form.OutputPath);
                Assert.True(form.Declare());
                Assert.True(form.DBModified);
            }
            Assert.Equal(output, f.LastDeclarePath);
            string text = System.IO.File.ReadAllText(output, Encoding.GetEncoding("ISO-8859-1"));
            // Text(f) may begin with a byte order mark. The declaration must equal the file's text
            // without it.
            Assert.Equal(DatabaseTests.Text(f).TrimStart('\uFEFF'), text);
            Assert.Contains("S10.G00.00.005,'" + f.GetSousGroupes("S10.G00.00").Single().GetRubrique("S10.G00.00.005").Value + "'", text);
            Assert.Contains(output + " écrit", System.IO.File.ReadAllText(Path.Combine(dir, "base.declLog")));
        }

        [Fact]
        public void AFileWithErrorsAndNoPathIsDeclaredInTheDatabasesFolderWithTheLogBesideTheDeclaration()
        {
            string dir = TempDir();
            Fichier f = DatabaseTests.NewFile();
            // Adding a salarié and calculating gives the file errors. Declare must still succeed
            // and write him out.
            DatabaseTests.AddSalarie(f.GetSousGroupes("S21.G00.11").Single(), "DUPONT");
            f.Calculate();
            Assert.True(f.Errors.HasError);
            using (FormWizardDeclare form = new FormWizardDeclare(f, f.NormeFile, new ProgramArguments(new[] { "-databases", dir }), ""))
            {
                Assert.True(form.Declare());
            }
            Assert.Contains("S21.G00.30.002,'DUPONT'", System.IO.File.ReadAllText(Path.Combine(dir, "EXEMPLE-P01.dsn")));
            Assert.True(System.IO.File.Exists(Path.Combine(dir, "EXEMPLE-P01.declLog")));
        }
    }
}
