/*
 * Runs the window's unattended command-line actions, and checks when Declare and Control are
 * offered. Temp gives a fresh temporary path and Save exports a Fichier there. Set writes a
 * rubrique value, creating the rubrique if needed, and returns the sous-groupe so calls chain.
 * Paid builds a file with one salarié paid 1000. RunHidden adds the normes folder and full
 * protection to the arguments, shows the window and waits until the action has disposed it. Most
 * results are checked by reading the written files back as text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EditeurSOLROBEX;
using SOLROBEX.Database;
using SOLROBEX.File;
using Xunit;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.Tests
{
    /// <summary>
    /// The start modes of the command line that run without a person, and the rules that offer
    /// Declare and Control.
    /// </summary>
    public class MainWindowModesTests
    {
        private static string Temp(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
        }

        private static string Save(Fichier f)
        {
            string path = Temp(".sdb");
            Assert.True(new FileFormatDB(null) { Database = f, Norme = f.NormeFile }.Export(path, null, true));
            return path;
        }

        private static SousGroupe Set(SousGroupe sg, string code, string value)
        {
            // GetOrCreateRubrique adds the rubrique from the structure when it is absent, so Set
            // also works on sous-groupes just added.
            sg.GetOrCreateRubrique(sg.Structure.GetRubrique(code)).Value = value;
            return sg;
        }

        /// <summary>
        /// A file whose salarié (NIC and NIR as keys) is paid 1000, its envoi referenced REF1.
        /// </summary>
        private static Fichier Paid()
        {
            Fichier f = DatabaseTests.NewFile();
            // REF1 on the envoi; NewReplace later copies it into S10.G00.00.009.
            Set(f.SousGroupes[0], "S10.G00.00.005", "REF1");
            SousGroupe etablissement = Set(f.GetSousGroupes("S21.G00.11").Single(), "S21.G00.11.001", "00011");
            SousGroupe salarie = Set(DatabaseTests.AddSalarie(etablissement, "DUPONT"), "S21.G00.30.001", "1800575123456");
            // A S21.G00.51 child with 001 and an amount of 1000; NewCancel turns the amount into
            // -1000.
            Set(Set(salarie.AddSousGroupe("S21.G00.51"), "S21.G00.51.011", "001"), "S21.G00.51.013", "1000");
            return f;
        }

        /// <summary>
        /// Starts a mode that hides the window and waits until it has closed itself.
        /// </summary>
        private static void RunHidden(params string[] args)
        {
            // The fixed arguments follow the caller's, so every run gets the normes folder and
            // full protection.
            FormMain form = new FormMain(new ProgramArguments(args.Concat(new[] { "-normes", NormeTests.NormesDir, "-protection", "Full" }).ToArray()));
            form.Show();
            // The action closes the form itself; waiting for IsDisposed keeps asserts from running
            // before it ends.
            MainWindow.Pump(() => form.IsDisposed);
        }

        [Fact]
        public void DeclareToWritesTheDeclarationSavesTheFileAndCloses()
        {
            string path = MainWindowTests.SavedSample();
            string output = Temp(".dsn");
            RunHidden(path, "-action", "DeclareTo", "-output", output);
            // The declaration text holds MARTIN's name rubrique.
            Assert.Contains("S21.G00.30.002,'MARTIN'", System.IO.File.ReadAllText(output));
            // The .sdb now records the output as LastDeclarePath, so the file was saved after
            // declaring.
            Assert.Contains("LastDeclarePath=\"" + output + "\"", System.IO.File.ReadAllText(path));
        }

        [Fact]
        public void DeclareBatchDeclaresEachLineOfTheList()
        {
            string[] files = { Save(DatabaseTests.NewFile("01")), Save(DatabaseTests.NewFile("02")) };
            string[] outputs = { Temp(".dsn"), Temp(".dsn") };
            string list = Temp(".csv");
            // Each CSV line pairs a quoted source file with its quoted output, separated by a
            // semicolon.
            System.IO.File.WriteAllLines(list, files.Select((f, i) => "\"" + f + "\";\"" + outputs[i] + "\""));
            RunHidden(list, "-action", "DeclareBatch");
            // Each output carries its own file's value in S10.G00.00.008, so the lines were not
            // mixed up.
            Assert.Contains("S10.G00.00.008,'01'", System.IO.File.ReadAllText(outputs[0]));
            Assert.Contains("S10.G00.00.008,'02'", System.IO.File.ReadAllText(outputs[1]));
        }

        [Fact]
        public void MergeDelayedBringsTheDelayedSourceIntoTheBaseAndSavesIt()
        {
            string path = Save(Paid());
            Fichier source = Paid();
            // The source gets an extra S21.G00.40 child marked delayed; the merge must carry it
            // into the base.
            Set(source.GetSousGroupes("S21.G00.30").Single().AddSousGroupe("S21.G00.40"), "S21.G00.40.007", "01").SetDelayed(true);
            RunHidden(path, "-action", "MergeDelayed", "-delayed", Save(source));
            Assert.Contains("<Rubrique Code=\"S21.G00.40.007\">01</Rubrique>", System.IO.File.ReadAllText(path));
        }

        [Fact]
        public void NewReplaceAndNewCancelApplyTheirRuleToTheTemplateUnderTheTargetName()
        {
            string template = Save(Paid());
            FormMain form = MainWindow.Open("-action", "NewReplace", "-template", template);
            Fichier f = MainWindow.File(form);
            // The replace rule copies REF1 from S10.G00.00.005 into S10.G00.00.009.
            Assert.Equal("REF1", f.SousGroupes[0].GetRubrique("S10.G00.00.009").Value);
            // With no -path the name is the template path minus its extension plus _remplace.sdb,
            // so x.sdb becomes x_remplace.sdb.
            Assert.Equal(Path.ChangeExtension(template, null) + "_remplace.sdb", MainWindow.Get<string>(form, "currentFilePath"));
            Assert.False(form.IsSaved);
            MainWindow.Answering(DialogResult.No, form.Close);

            string target = Temp(".sdb");
            form = MainWindow.Open("-action", "NewCancel", "-template", template, "-path", target);
            // The cancel rule negates the amount: 1000 becomes -1000.
            Assert.Equal("-1000", MainWindow.File(form).GetSousGroupes("S21.G00.51").Single().GetRubrique("S21.G00.51.013").Value);
            Assert.Equal(target, MainWindow.Get<string>(form, "currentFilePath"));
            MainWindow.Answering(DialogResult.No, form.Close);
        }

        [Fact]
        public void DeclareAndControlAreOfferedOnceCalculatedAndControlKeepsTheAnomaliesOnTheGroups()
        {
            Fichier paid = Paid();
            // 12A as S21.G00.11.001 makes the control tool raise an anomaly on the établissement.
            Set(paid.GetSousGroupes("S21.G00.11").Single(), "S21.G00.11.001", "12A");
            FormMain form = MainWindow.Open(Save(paid), "-protection", "Full");
            ToolStripButton declare = MainWindow.Get<ToolStripButton>(form, "DeclaretoolStripButton");
            ToolStripButton control = MainWindow.Get<ToolStripButton>(form, "toolStripButtonStartControl");
            // Both buttons only turn on after loading and calculating, so the test waits for them.
            MainWindow.Pump(() => declare.Enabled && control.Enabled);

            // No box is expected on this run.
            Assert.Empty(MainWindow.Answering(DialogResult.OK, () => MainWindow.Call(form, "Control_Click", null, EventArgs.Empty)));
            Fichier f = MainWindow.File(form);
            SOLROBEX.Database.Message anomaly = f.GetSousGroupes("S21.G00.11").Single().Messages.Single();
            Assert.Equal(MessageSource.ControlTool, anomaly.Source);
            Assert.Equal("S21.G00.11.001", anomaly.Rubrique);

            // An obsolete structure disables Declare but leaves Control on.
            f.Structure.ObsoleteForNewFile = true;
            MainWindow.Call(form, "RefreshForm");
            Assert.False(declare.Enabled);
            Assert.True(control.Enabled);
            Set(f.GetSousGroupes("S21.G00.11").Single(), "S21.G00.11.001", "00011");
            // Once the value is valid, the run shows exactly one box and clears the anomaly.
            Assert.Single(MainWindow.Answering(DialogResult.OK, () => MainWindow.Call(form, "Control_Click", null, EventArgs.Empty)));
            Assert.Empty(f.GetSousGroupes("S21.G00.11").Single().Messages);

            // A tool that fails at once, a disabled one, then the checker: the end waits for the checker.
            Set(f.GetSousGroupes("S21.G00.11").Single(), "S21.G00.11.001", "12A");
            var tools = MainWindow.Get<System.Collections.Generic.IDictionary<int, SOLROBEX.ControlTool.ControlToolInfoStorage>>(form, "controlTools");
            // The first entry's description is cloned twice, so all three tools share its settings
            // before the changes below.
            SOLROBEX.Norme.ControlToolDescription checker = tools[0].Description, failing = checker.Clone(), disabled = checker.Clone();
            // /bin/true exits at once without any output.
            failing.Path = "/bin/true";
            disabled.Settings.Enabled = false;
            tools[0] = new SOLROBEX.ControlTool.ControlToolInfoStorage(failing);
            tools[1] = new SOLROBEX.ControlTool.ControlToolInfoStorage(disabled);
            tools[2] = new SOLROBEX.ControlTool.ControlToolInfoStorage(checker);
            // Still no box and one anomaly: the result comes from the checker, after the failing
            // and disabled entries.
            Assert.Empty(MainWindow.Answering(DialogResult.OK, () => MainWindow.Call(form, "Control_Click", null, EventArgs.Empty)));
            Assert.Single(f.GetSousGroupes("S21.G00.11").Single().Messages);
            MainWindow.Answering(DialogResult.No, form.Close);
        }
    }
}
