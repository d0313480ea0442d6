/*
 * Covers recap grids and report data. It checks an XML round trip of saved grid layouts, a recap
 * grid over three salariés, the SQLite copy of a database written for reports, and the messages a
 * report model applies to. SavedLayouts places a plain property after the layouts, so reading
 * After back shows that reading the dictionaries does not consume the element that follows them.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using DevExpress.XtraGrid;
using EditeurSOLROBEX.GrillesRecap;
using EditeurSOLROBEX.StimulReport;
using EditeurSOLROBEX.Utilities;
using SOLROBEX.Database;
using SOLROBEX.Norme.ModeleStimul;
using Xunit;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.Tests
{
    public class SavedLayouts
    {
        public ParametrageLayoutGridRecap Layouts { get; set; }
        public string After { get; set; }
    }

    public class RecapTests
    {
        [Fact]
        public void SavedLayoutsReadBackWithWhatFollowsThem()
        {
            ParametrageLayoutGridRecap layouts = new ParametrageLayoutGridRecap();
            // One norme holds one model and the other holds none, so an empty dictionary is read
            // back both as empty and without swallowing what comes after it.
            layouts["EXEMPLE-P01"] = new XmlSerialisableDictionary<ModeleRecap> { { "S21.G00.30", new ModeleRecap(new SOLROBEX.Norme.ModeleGrilleRecap { Nom = "Identité" }) } };
            layouts["VIDE"] = new XmlSerialisableDictionary<ModeleRecap>();
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SavedLayouts));
            System.IO.StringWriter text = new System.IO.StringWriter();
            serializer.Serialize(text, new SavedLayouts { Layouts = layouts, After = "suite" });

            SavedLayouts read = (SavedLayouts)serializer.Deserialize(new System.IO.StringReader(text.ToString()));
            Assert.Equal("Identité", read.Layouts["EXEMPLE-P01"]["S21.G00.30"].Nom);
            Assert.Empty(read.Layouts["VIDE"]);
            Assert.Equal("suite", read.After);
        }

        [Fact]
        public void RecapOfThreeSalariesHasThreeRowsWithTheLayoutColumns()
        {
            Fichier f = DatabaseTests.NewFile();
            SousGroupe etablissement = f.GetSousGroupes("S21.G00.11").Single();
            SousGroupe dupont = DatabaseTests.AddSalarie(etablissement, "DUPONT");
            // Only DUPONT gets a first name, so the NomComplet column below reads "DUPONT Jean"
            // for him and the bare name for the others.
            dupont.GetOrCreateRubrique(dupont.Structure.GetRubrique("S21.G00.30.004")).Value = "Jean";
            DatabaseTests.AddSalarie(etablissement, "MARTIN");
            DatabaseTests.AddSalarie(etablissement, "DURAND");

            GridViewRecap view = new GridViewRecap(f.Structure.Nom, f.Structure.GetSousGroupe("S21.G00.30"));
            GridControl grid = new GridControl();
            // Binds the grid to the salariés under the établissement; the data source then has one
            // row per salarié.
            view.MakeCurrent(grid, etablissement, new ComboModelesRecap());

            Assert.Equal(3, ((DataSourceRecap)grid.DataSource).Count);
            Assert.Equal(new[] { "S21.G00.30.001", "NomComplet", "S21.G00.30.006", "S21.G00.30.019" }, view.VisibleColumns.Select(c => c.FieldName));
            Assert.Equal(new object[] { "DUPONT Jean", "MARTIN", "DURAND" }, Enumerable.Range(0, 3).Select(i => view.GetRowCellValue(i, view.VisibleColumns[1])));
        }

        [Fact]
        public void SqliteCopyHoldsTheSousGroupesAndRubriques()
        {
            Fichier f = DatabaseTests.NewFile();
            SousGroupe salarie = DatabaseTests.AddSalarie(f.GetSousGroupes("S21.G00.11").Single(), "DUPONT");
            string path = EmbeddedReport.BuildTempPath();
            ReportDatabase.Write(f, path);
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
            {
                connection.Open();
                Func<string, object> scalar = sql =>
                {
                    using (SQLiteCommand command = new SQLiteCommand(sql, connection))
                    {
                        // Every query gets @id, even the counts that never use it.
                        command.Parameters.AddWithValue("@id", salarie.ID);
                        return command.ExecuteScalar();
                    }
                };
                Assert.Equal((long)f.AllSousGroupes.Count(), scalar("SELECT COUNT(*) FROM SousGroupe"));
                // A sous-groupe with null Rubriques counts as zero rows.
                Assert.Equal((long)f.AllSousGroupes.Sum(sg => sg.Rubriques == null ? 0 : sg.Rubriques.Count), scalar("SELECT COUNT(*) FROM Rubrique"));
                // ParentID is stored as an integer, so the parent's string ID is parsed before it
                // is compared.
                Assert.Equal(long.Parse(salarie.Parent.ID), scalar("SELECT ParentID FROM SousGroupe WHERE ID = @id"));
                Assert.Equal("DUPONT", scalar("SELECT Value FROM Rubrique WHERE SousGroupeID = @id AND Code = 'S21.G00.30.002'"));
            }
            // Runs after the using block has closed the connection.
            System.IO.File.Delete(path);
        }

        [Fact]
        public void ReportModelIsOfferedForTheMessagesItIsMeantFor()
        {
            // The model is loaded from the sample norme's path and is offered for message 01 but
            // not for 03.
            ModeleStimul model = ModeleStimul.Load(NormeTests.Sample().Path).Single();
            Assert.True(model.MatchMessage("01"));
            Assert.False(model.MatchMessage("03"));
        }
    }
}
