/*
 * Covers operations on a whole Fichier: finding text, merging files, moving a file to another
 * norme, applying replace rules and merging delayed groups. Find and Merge wrap the asynchronous
 * FindEngine and Merger and wait up to ten seconds for their end events. Paid builds the small
 * paid file that the merge tests start from. Upgraded builds a second norme that differs by its
 * name and one rubrique.
 */
using System.Linq;
using System.Threading;
using SOLROBEX.Database;
using SOLROBEX.Database.Find;
using SOLROBEX.Database.Merger;
using SOLROBEX.Norme.File;
using Tools;
using Xunit;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.Tests
{
    public class FindMergeTests
    {
        /// <summary>
        /// Returns the group so that calls can be chained, as Paid does when filling one pay group.
        /// </summary>
        private static SousGroupe Set(SousGroupe sg, string code, string value)
        {
            sg.GetOrCreateRubrique(sg.Structure.GetRubrique(code)).Value = value;
            return sg;
        }

        private static string Value(Fichier f, string groupe, string code)
        {
            // Single throws unless exactly one group has that code, so callers use it only for
            // groups that occur once.
            return f.GetSousGroupes(groupe).Single().GetRubrique(code).Value;
        }

        /// <summary>
        /// The sample norme renamed EXEMPLE-P02, without the salarié's Matricule.
        /// </summary>
        private static NormeFile Upgraded()
        {
            NormeFile sample = NormeTests.Sample();
            NormeFile nf = new NormeFile();
            // Deserializes the norme again from the sample's path into a new NormeFile. The rename
            // and the removed rubrique then apply to this object, not to the one Sample returns.
            nf.Attach(SOLROBEX.Norme.Norme.Deserialize(sample.Path), sample.Path, NormeFile.LoadFlags.None);
            nf.Norme.Nom = "EXEMPLE-P02";
            SOLROBEX.Norme.SousGroupe salarie = nf.Norme.GetSousGroupe("S21.G00.30");
            // Drops S21.G00.30.019 from the salarié group, so a file holding it loses that value
            // when moved to this norme.
            salarie.Rubriques = salarie.Rubriques.Where(r => r.Code != "S21.G00.30.019").ToArray();
            return nf;
        }

        private static Position Find(Fichier f, Position start, string text)
        {
            Position found = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // StartNext(null) searches onward from the start position. OnFindEnd gives the
            // position found, or null when nothing matches.
            new FindEngine(f, start, text) { OnFindEnd = (e, p, progress) => { found = p; done.Set(); } }.StartNext(null);
            Assert.True(done.WaitOne(10000));
            return found;
        }

        private static Fichier Merge(NormeFile nf, params Fichier[] files)
        {
            Fichier result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            Merger merger = new Merger(nf);
            foreach (Fichier f in files)
                merger.Add(f);
            // The end handler is attached before Start. The merged file is null when the merge is
            // refused.
            merger.OnMergeEnd += (db, m, progress) => { result = db; done.Set(); };
            merger.Start();
            Assert.True(done.WaitOne(10000));
            return result;
        }

        /// <summary>
        /// One file with the établissement 00011, a salarié and his pay of the given amount.
        /// </summary>
        private static Fichier Paid(string editeur, string montant)
        {
            Fichier f = DatabaseTests.NewFile();
            Set(f.SousGroupes[0], "S10.G00.00.002", editeur);
            SousGroupe etablissement = Set(f.GetSousGroupes("S21.G00.11").Single(), "S21.G00.11.001", "00011");
            SousGroupe salarie = Set(DatabaseTests.AddSalarie(etablissement, "DUPONT"), "S21.G00.30.001", "1800575123456");
            SousGroupe paie = Set(salarie.AddSousGroupe("S21.G00.51"), "S21.G00.51.001", "2024-01-01");
            Set(Set(paie, "S21.G00.51.011", "001"), "S21.G00.51.013", montant);
            return f;
        }

        [Fact]
        public void FindGoesAcrossGroupsWrapsAndReportsNotFound()
        {
            Fichier f = DatabaseTests.NewFile();
            SousGroupe etablissement = f.GetSousGroupes("S21.G00.11").Single();
            SousGroupe dupont = DatabaseTests.AddSalarie(etablissement, "DUPONT");
            SousGroupe martin = DatabaseTests.AddSalarie(etablissement, "MARTIN");

            // The first match after the start is MARTIN's S21.G00.30.002, so the start position
            // itself is not matched.
            Position found = Find(f, new Position(dupont.GetRubrique("S21.G00.30.002")), "nom de famille");
            Assert.Same(martin.GetRubrique("S21.G00.30.002"), found.Rubrique);
            // Past the last group, the search wraps back to DUPONT, found as a group with no
            // rubrique. The lowercase text still matches.
            found = Find(f, found, "dupont");
            Assert.Same(dupont, found.SousGroupe);
            Assert.Null(found.Rubrique);
            Assert.Null(Find(f, found, "introuvable"));
        }

        [Fact]
        public void MergeKeepsFirstMatchesKeysSumsAndRefusesAnotherNorme()
        {
            Fichier a = Paid("EDITEUR A", "1000");
            Fichier b = Paid("EDITEUR B", "500.50");
            Set(b.GetSousGroupes("S21.G00.11").Single().Parent.AddSousGroupe("S21.G00.11"), "S21.G00.11.001", "00022");

            // Establishments are matched on S21.G00.11.001. 00011 from both files becomes one and
            // 00022 is appended. The pays under 00011, 1000 and 500.50, add up to 1500.50. The
            // differing editor keeps A's value, with a message on the envoi group.
            Fichier merged = Merge(a.NormeFile, a, b);
            Assert.Equal(new[] { "00011", "00022" }, merged.GetSousGroupes("S21.G00.11").Select(sg => sg.GetRubrique("S21.G00.11.001").Value));
            Assert.Equal("1500.50", Value(merged, "S21.G00.51", "S21.G00.51.013"));
            Assert.Equal("EDITEUR A", Value(merged, "S10.G00.00", "S10.G00.00.002"));
            Message conflict = merged.SousGroupes[0].Messages.Single();
            Assert.Equal("S10.G00.00.002", conflict.Rubrique);
            Assert.Equal("Valeur EDITEUR A gardée à la fusion, la valeur EDITEUR B est écartée.", conflict.Text);

            // Upgraded names another norme, so the merge is refused and gives no file.
            Assert.Null(Merge(Upgraded(), a, b));
        }

        [Fact]
        public void SetNormeKeepsTheDataTheNewNormeHolds()
        {
            Fichier f = DatabaseTests.NewFile();
            Set(DatabaseTests.AddSalarie(f.GetSousGroupes("S21.G00.11").Single(), "DUPONT"), "S21.G00.30.019", "M1");
            ErrorCollection errs = new ErrorCollection();
            // S21.G00.30.019 has no place in the new norme, so it is dropped with one error titled
            // with its code. The rest of the data stays.
            f.SetNorme(Upgraded(), errs);

            Assert.Equal("S21.G00.30.019", errs.Single().Title);
            Assert.Equal("EXEMPLE-P02", f.Norme);
            string text = DatabaseTests.Text(f);
            Assert.Contains("S10.G00.00.006,'EXEMPLE-P02'", text);
            Assert.Contains("S21.G00.30.002,'DUPONT'", text);
            Assert.DoesNotContain("S21.G00.30.019", text);
        }

        [Fact]
        public void ReplaceRulesCopyForceOrComputeByContext()
        {
            Fichier f = Paid("EDITEUR", "1000");
            Set(f.SousGroupes[0], "S10.G00.00.005", "REF1");
            ErrorCollection errs = new ErrorCollection();

            // ReplaceCancel copies S10.G00.00.005 into S10.G00.00.009, sets S20.G00.05.002 to 03
            // and leaves the amount alone. Cancel then negates the amount, 1000 to -1000. Neither
            // call adds an error.
            f.ApplyReplaceRules(ReplaceRuleToApply.ReplaceCancel, errs);
            Assert.Equal("REF1", Value(f, "S10.G00.00", "S10.G00.00.009"));
            Assert.Equal("03", Value(f, "S20.G00.05", "S20.G00.05.002"));
            Assert.Equal("1000", Value(f, "S21.G00.51", "S21.G00.51.013"));

            f.ApplyReplaceRules(ReplaceRuleToApply.Cancel, errs);
            Assert.Equal("-1000", Value(f, "S21.G00.51", "S21.G00.51.013"));
            Assert.Empty(errs);
        }

        [Fact]
        public void MergeDelayedBringsDelayedGroupsUnderTheirMatch()
        {
            Fichier source = Paid("EDITEUR", "1000");
            SousGroupe etablissement = source.GetSousGroupes("S21.G00.11").Single();
            // Each of two salariés gets a delayed contract. The target also holds the first
            // salarié's S21.G00.30.001 but lacks the second.
            foreach (SousGroupe salarie in new[] { etablissement.SousGroupes[0], Set(DatabaseTests.AddSalarie(etablissement, "PARTI"), "S21.G00.30.001", "2900175123456") })
                Set(salarie.AddSousGroupe("S21.G00.40"), "S21.G00.40.007", "01").SetDelayed(true);
            Fichier target = Paid("EDITEUR", "2000");
            ErrorCollection errs = new ErrorCollection();
            // The matching contract moves under the target's salarié and is no longer delayed. The
            // unmatched one gives one error titled S21.G00.40. The target's own pay of 2000 is not
            // touched by the source's 1000.
            target.MergeDelayed(source, errs);

            SousGroupe contrat = target.GetSousGroupes("S21.G00.40").Single();
            Assert.Equal("1800575123456", contrat.Parent.GetRubrique("S21.G00.30.001").Value);
            Assert.False(contrat.Delayed);
            Assert.Equal("01", contrat.GetRubrique("S21.G00.40.007").Value);
            Assert.Equal("S21.G00.40", errs.Single().Title);
            Assert.Equal("2000", Value(target, "S21.G00.51", "S21.G00.51.013"));
        }
    }
}
