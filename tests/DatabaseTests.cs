/*
 * Drives the file model (Fichier with its SousGroupes and Rubriques) through editing, checks,
 * error filtering and an XML round trip against the sample norme. NewFile, AddSalarie and Text are
 * shared helpers, and the control tool tests call them too. Messages recalculates a file and lists
 * each error as its source code followed by its message. Each test builds a fresh file, so no
 * state carries over between tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using SOLROBEX.Database;
using SOLROBEX.Database.Errors;
using SOLROBEX.Norme.File;
using Tools;
using Xunit;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// The message argument fills S10.G00.00.008. The checks test switches that rubrique among
        /// 01, 02, 03 and 09 to change which faults are reported.
        /// </summary>
        public static Fichier NewFile(string message = "01")
        {
            return Fichier.Create(NormeTests.Sample(), new Dictionary<string, object> { { "S10.G00.00.008", message } });
        }

        public static SousGroupe AddSalarie(SousGroupe etablissement, string nom)
        {
            // The new salarié's S21.G00.30.002 value is what its DisplayString shows in the tests
            // below.
            SousGroupe salarie = etablissement.AddSousGroupe("S21.G00.30");
            salarie.GetOrCreateRubrique(salarie.Structure.GetRubrique("S21.G00.30.002")).Value = nom;
            return salarie;
        }

        public static string Text(Fichier f)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The writer is flushed so its buffered text reaches the stream before ToArray.
                // With Encoding.UTF8 the bytes start with a byte order mark, which both texts
                // compared in the round-trip test share alike.
                StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
                f.WriteFileTXT(writer, null, false);
                writer.Flush();
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static List<string> Messages(Fichier f)
        {
            // Calculate comes first so that Rebind lists the errors of the current values.
            f.Calculate();
            f.Errors.Rebind();
            return f.Errors.BindingList.Select(e => e.SourceCode + " " + e.Message).ToList();
        }

        [Fact]
        public void EditSequenceAddsDuplicatesMovesDeletesClonesAndDefers()
        {
            Fichier f = NewFile();
            // A new file has two top-level sous-groupes. The établissement S21.G00.11 sits below
            // them and cannot be deleted.
            Assert.Equal(new[] { "S10.G00.00", "S20.G00.05" }, f.SousGroupes.Select(s => s.Code));
            SousGroupe etablissement = f.GetSousGroupes("S21.G00.11").Single();
            Assert.False(etablissement.CanDelete);

            SousGroupe dupont = AddSalarie(etablissement, "DUPONT");
            // Duplicate places the copy right after the original, at index 1, carrying the same
            // name.
            dupont.Duplicate();
            SousGroupe copie = etablissement.SousGroupes[1];
            Assert.Equal("DUPONT", copie.DisplayString);
            copie.GetRubrique("S21.G00.30.002").Value = "MARTIN";
            copie.MoveUp();
            Assert.Equal(new[] { "MARTIN", "DUPONT" }, etablissement.SousGroupes.Select(s => s.DisplayString));
            Assert.False(copie.CanMoveUp);
            copie.Delete();
            Assert.Single(etablissement.SousGroupes);

            ErrorCollection errs = new ErrorCollection();
            Assert.NotNull(dupont.AddCloneTo(etablissement, errs));
            // Cloning into S21.G00.06 is refused: AddCloneTo returns null and adds exactly one
            // error to errs.
            Assert.Null(dupont.AddCloneTo(f.GetSousGroupes("S21.G00.06").Single(), errs));
            Assert.Single(errs);

            SousGroupe contrat = dupont.AddSousGroupe("S21.G00.40");
            contrat.GetOrCreateRubrique(contrat.Structure.GetRubrique("S21.G00.40.007")).Value = "01";
            // SetDelayed takes effect only at the next Calculate, which also leaves the file with
            // no dirty status.
            contrat.SetDelayed(true);
            Assert.False(contrat.IsDelayed);
            f.Calculate();
            Assert.True(contrat.IsDelayed);
            Assert.Equal(Fichier.DirtyStatus.None, f.Dirty);
            string text = Text(f);
            // The delayed contrat's rubrique is left out of the text output.
            Assert.DoesNotContain("S21.G00.40.007", text);
            Assert.Contains("S10.G00.00.001,'SOLROBEX'", text);
            Assert.Contains("S10.G00.00.006,'EXEMPLE-P01'", text);
            Assert.Contains("S20.G00.05.010,'2'", text);
        }

        [Fact]
        public void ChecksReportFaultsThatGoAwayWhenMended()
        {
            Fichier f = NewFile("02");
            SousGroupe entreprise = f.GetSousGroupes("S21.G00.06").Single();
            // With message 02 the missing entreprise rubrique is reported, and setting it removes
            // the fault.
            Assert.Contains("S21.G00.06.001 Rubrique obligatoire non renseignée.", Messages(f));
            entreprise.GetOrCreateRubrique(entreprise.Structure.GetRubrique("S21.G00.06.001")).Value = "123456789";
            Assert.DoesNotContain("S21.G00.06.001 Rubrique obligatoire non renseignée.", Messages(f));

            Rubrique envoi = f.SousGroupes[0].GetRubrique("S10.G00.00.008");
            // 09 is absent from TYPEENVOI, 03 is a removed value that gives only a warning, and 02
            // gives no fault on this rubrique.
            envoi.Value = "09";
            Assert.Contains("S10.G00.00.008 Valeur absente de la liste TYPEENVOI.", Messages(f));
            envoi.Value = "03";
            Assert.Contains("S10.G00.00.008 Valeur supprimée de la liste TYPEENVOI.", Messages(f));
            Assert.Equal(MessageType.Warning, f.Errors.BindingList.Single(e => e.SourceCode == "S10.G00.00.008").ErrorType);
            envoi.Value = "02";
            Assert.DoesNotContain(Messages(f), m => m.StartsWith("S10.G00.00.008"));

            SousGroupe etablissement = f.GetSousGroupes("S21.G00.11").Single();
            for (int i = 0; i < 3; i++)
                AddSalarie(etablissement, "SALARIE" + i);
            // With 02 a fourth salarié cannot be added. Switching to 01 allows the add, and back
            // at 02 the excess is reported until that salarié is deleted.
            Assert.False(etablissement.CanAddSousGroupe("S21.G00.30"));
            envoi.Value = "01";
            SousGroupe quatrieme = AddSalarie(etablissement, "QUATRIEME");
            envoi.Value = "02";
            Assert.Contains("S21.G00.30 Il ne faut pas plus de 3 Salarié.", Messages(f));
            quatrieme.Delete();
            Assert.DoesNotContain("S21.G00.30 Il ne faut pas plus de 3 Salarié.", Messages(f));

            SousGroupe salarie = etablissement.SousGroupes[0];
            Rubrique naissance = salarie.GetOrCreateRubrique(salarie.Structure.GetRubrique("S21.G00.30.006"));
            naissance.Value = "pas une date";
            Assert.Contains("S21.G00.30.006 Valeur incorrecte pour une rubrique de nature Date.", Messages(f));
            // Setting ValueDisplay to a DateTime stores the date as yyyy-MM-dd text, which clears
            // the date fault.
            new BindableRubrique(naissance).ValueDisplay = new System.DateTime(1980, 5, 17);
            Assert.Equal("1980-05-17", naissance.Value);
            Assert.DoesNotContain("S21.G00.30.006 Valeur incorrecte pour une rubrique de nature Date.", Messages(f));
        }

        [Fact]
        public void BindingListErrorsCountsFiltersAndRebinds()
        {
            Fichier f = NewFile();
            List<string> all = Messages(f);
            BindingListErrors errors = f.Errors;
            Assert.Equal(all.Count, errors.FilterCount);
            // With no filter set, every error counts, and the count is shown in red in place of
            // the black default.
            Assert.True(errors.HasError);
            Assert.Equal(string.Format("{0} erreurs", all.Count), errors.DisplayFilterCount);
            Assert.Equal(System.Drawing.Color.Red, errors.GetDisplayFilterColor(System.Drawing.Color.Black));

            BindingListErrors.ErrorFilter filter = new BindingListErrors.ErrorFilter { MergeRubrics = false };
            errors.SetFilter(filter);
            // A filter with no tools selected shows nothing, while DisplayTotalCount still counts
            // every error. Adding the editor's tool name brings them all back.
            Assert.Equal("Aucune anomalie", errors.DisplayFilterCount);
            Assert.Equal(string.Format("{0} erreurs", all.Count), errors.DisplayTotalCount);
            filter.Tools.Add(new Message { Source = MessageSource.Editor }.ToolName);
            errors.SetFilter(filter);
            Assert.Equal(all.Count, errors.FilterCount);

            SousGroupe entreprise = f.GetSousGroupes("S21.G00.06").Single();
            int before = errors.FilterCount;
            // Merging rubrics lowers the count and leaves a single row for the entreprise.
            filter.MergeRubrics = true;
            errors.SetFilter(filter);
            Assert.True(errors.FilterCount < before);
            Assert.Single(errors.BindingList, e => e.SousGroupe == entreprise);
        }

        [Fact]
        public void AFileAndASousGroupeRoundTripThroughXml()
        {
            Fichier f = NewFile();
            SousGroupe salarie = AddSalarie(f.GetSousGroupes("S21.G00.11").Single(), "DUPONT");
            salarie.AddSousGroupe("S21.G00.40").SetDelayed(true);
            f.Calculate();

            XmlSerializer serializer = new XmlSerializer(typeof(Fichier));
            StringWriter xml = new StringWriter();
            serializer.Serialize(xml, f);
            // The norme is written by name only, so the read file must be attached to the norme
            // again, here with no errors. It then calculates to the same text and keeps the
            // delayed contrat.
            Assert.Contains("<Norme>EXEMPLE-P01</Norme>", xml.ToString());
            Fichier read = (Fichier)serializer.Deserialize(new StringReader(xml.ToString()));
            ErrorCollection errs = new ErrorCollection();
            read.Attach(NormeTests.Sample(), errs);
            Assert.Empty(errs);
            read.Calculate();
            Assert.Equal(Text(f), Text(read));
            Assert.True(read.GetSousGroupes("S21.G00.40").Single().IsDelayed);

            XmlSerializer one = new XmlSerializer(typeof(SousGroupe));
            StringWriter clip = new StringWriter();
            // A single sous-groupe serialized on its own can be pasted under another file's
            // établissement, and it brings its child contrat along.
            one.Serialize(clip, salarie);
            SousGroupe pasted = (SousGroupe)one.Deserialize(new StringReader(clip.ToString()));
            SousGroupe added = pasted.AddCloneTo(read.GetSousGroupes("S21.G00.11").Single(), errs);
            Assert.Equal("DUPONT", added.DisplayString);
            Assert.Single(added.SousGroupes);
        }
    }
}
