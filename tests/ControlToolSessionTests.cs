/*
 * Runs a file's control tool from start to finish and checks what it reports. The Control helper
 * writes the file as text to a temporary path and records which text line belongs to which
 * rubrique. It then starts a ControlToolSession in the background and pumps window messages until
 * OnControlToolEnd fires, returning that event's cancel flag and error list. One test traces the
 * anomalies back to their rubriques and sous-groupes; the other points the tool at a path that
 * does not exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using EditeurSOLROBEX;
using SOLROBEX.ControlTool;
using SOLROBEX.Database;
using SOLROBEX.Database.Errors;
using SOLROBEX.Norme;
using Xunit;
using Rubrique = SOLROBEX.Database.Rubrique;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.Tests
{
    public class ControlToolSessionTests
    {
        private static Tuple<bool, ControlToolsErrors> Control(Fichier f, ControlToolDescription tool, Tools.IProgression progress = null)
        {
            // WriteFileTXT fills lineToRub while it writes, and the session receives that same map
            // through LineToRub, along with the text file's path.
            Dictionary<int, Rubrique> lineToRub = new Dictionary<int, Rubrique>();
            string txt = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            using (StreamWriter writer = new StreamWriter(txt))
                f.WriteFileTXT(writer, null, false, lineToRub);

            Tuple<bool, ControlToolsErrors> result = null;
            ManualResetEvent ended = new ManualResetEvent(false);
            ControlToolSession session = ControlToolSession.Alloc(f, f.NormeFile, "1.0", null, null, null, Guid.Empty, tool.Niveau);
            session.Progress = progress;
            session.OnControlToolEnd += (handler, db, cancel, errors) => { result = Tuple.Create(cancel, errors); ended.Set(); };
            session.BackgroundRun(new ControlToolInfoStorage(tool) { Sourcepath = txt, LineToRub = lineToRub });
            // WaitOne(0) only polls the event, so Pump stops on it without blocking. The temporary
            // file is deleted only after the run has ended.
            MainWindow.Pump(() => ended.WaitOne(0));
            System.IO.File.Delete(txt);
            return result;
        }

        private static Rubrique Set(SousGroupe sg, string code, string value)
        {
            Rubrique rub = sg.GetOrCreateRubrique(sg.Structure.GetRubrique(code));
            rub.Value = value;
            return rub;
        }

        [Fact]
        public void TheToolsAnomaliesBecomeErrorsOnTheirRubriques()
        {
            Fichier f = DatabaseTests.NewFile();
            ControlToolDescription tool = f.Structure.ControlTools.Single();
            SousGroupe entreprise = f.GetSousGroupes("S21.G00.06").Single();
            Rubrique siren = Set(entreprise, "S21.G00.06.001", "123456789");
            SousGroupe salarie = DatabaseTests.AddSalarie(f.GetSousGroupes("S21.G00.11").Single(), "DUPONT");
            Rubrique nir = Set(salarie, "S21.G00.30.001", "185057512345");

            // With these values the run is not cancelled. It reports one error per rubrique, siren
            // then nir, each on its own sous-groupe and marked with the tool's description.
            Tuple<bool, ControlToolsErrors> run = Control(f, tool);
            Assert.False(run.Item1);
            Assert.Equal(new[] { siren, nir }, run.Item2.Select(e => e.Rubrique));
            Assert.Equal(new[] { entreprise, salarie }, run.Item2.Select(e => e.SousGroupe));
            Assert.All(run.Item2, e => Assert.Equal(tool.Description, e.Tool));
            Assert.All(run.Item2, e => Assert.Equal(MessageType.Error, e.Type));

            // After both values change, a second run again ends normally, this time with no
            // anomalies.
            siren.Value = "732829320";
            nir.Value = "1850575123456";
            run = Control(f, tool);
            Assert.False(run.Item1);
            Assert.Empty(run.Item2);
        }

        [Fact]
        public void AMissingToolEndsCancelledAsNotFound()
        {
            Fichier f = DatabaseTests.NewFile();
            ControlToolDescription tool = f.Structure.ControlTools.Single();
            // A folder named by a fresh GUID makes sure the executable path does not exist.
            tool.Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), tool.ExeName);
            using (FormProgress progress = new FormProgress())
            {
                Tuple<bool, ControlToolsErrors> run = Control(f, tool, progress);
                Assert.True(run.Item1);
                Assert.Null(run.Item2);
                Assert.StartsWith("L'outil de contrôle n'a pas pu être trouvé", progress.StatusMessage);
            }
            // No bilan CSV is left beside the missing tool, so opening one throws.
            Assert.ThrowsAny<IOException>(() => new ControlToolCSV(tool.Path + "_bilan.csv"));
        }
    }
}
