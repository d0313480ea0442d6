/*
 * Tests norme loading and the norme model on the sample kept in the Normes folder next to the test
 * binaries. They cover detection of norme files, the choice of existence and cardinality by
 * context, enumerations, value conversion rules and the compiling of norme scripts. Sample builds
 * a new collection on each call and returns EXEMPLE-P01. Message builds a context whose key
 * S10.G00.00.008 holds the message type, which the norme's patterns filter on.
 */
using System;
using System.IO;
using System.Linq;
using SOLROBEX.Norme;
using SOLROBEX.Norme.File;
using Xunit;

namespace SOLROBEX.Tests
{
    public class NormeTests
    {
        /// <summary>
        /// Resolved from the application domain's base directory, so the sample must be copied
        /// beside the test assembly; the other test classes use it too.
        /// </summary>
        public static readonly string NormesDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Normes");

        public static NormeFile Sample()
        {
            NormeFileCollection normes = new NormeFileCollection();
            normes.DetectNormes(NormesDir);
            return normes.GetNormeFile("EXEMPLE-P01");
        }

        private static Context Message(string message)
        {
            Context context = new Context();
            context.SetKey("S10.G00.00.008", message);
            return context;
        }

        [Fact]
        public void DetectNormesLoadsTheSampleAndSkipsABadFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The sample goes into a subfolder while the bad file sits at the top, so the single
            // norme found shows that detection reads subfolders.
            Directory.CreateDirectory(Path.Combine(dir, "Exemple"));
            foreach (string f in Directory.GetFiles(Path.Combine(NormesDir, "Exemple")))
                System.IO.File.Copy(f, Path.Combine(dir, "Exemple", Path.GetFileName(f)));
            // An unclosed tag. Normes.Single below shows the file was skipped without an
            // exception.
            System.IO.File.WriteAllText(Path.Combine(dir, "abime.xml"), "<Norme xmlns=\"SOLROBEXNorme\"><pas fermé");
            NormeFileCollection normes = new NormeFileCollection();
            normes.DetectNormes(dir);

            NormeFile nf = normes.Normes.Single();
            Assert.Same(nf, normes.GetNormeFile("EXEMPLE-P01"));
            Assert.Single(normes.ValidNormes);
            Assert.Equal("Déclaration mensuelle d'exemple (P01)", nf.ToString());
            SOLROBEX.Norme.SousGroupe structure;
            Rubrique rubrique;
            Assert.True(nf.Norme.GetRubrique("S21.G00.30.002", out structure, out rubrique));
            Assert.Equal("S21.G00.30", structure.Code);
            Assert.True(nf.Norme.GetSousGroupe("S20.G00.05").ContainsSousGroupeRecurse(structure));
            // The dialog filter lists the norme's declaration format and its work database format.
            Assert.Equal("Fichier déclaratif (*.dsn)|*.dsn|Base de travail d'exemple (*.xdsn)|*.xdsn", normes.FileDialogFilter.Filter);
            // A missing folder throws, unlike a bad file inside an existing one.
            Assert.Throws<NormeException>(() => new NormeFileCollection().DetectNormes(Path.Combine(dir, "absent")));
        }

        [Fact]
        public void TheClosestContextPatternChoosesExistenceAndCardinality()
        {
            NormeFile nf = Sample();
            Rubrique nir = nf.Norme.GetRubrique("S21.G00.30.001");
            // The same rubric is obligatory for message 01 and optional for 02, which shows that
            // the pattern closest to the context wins.
            Assert.Equal(RubriqueUsage.Obligatoire, nir.GetExistence(Message("01")).Usage);
            Assert.Equal(RubriqueUsage.Facultative, nir.GetExistence(Message("02")).Usage);

            SOLROBEX.Norme.SousGroupe salarie = nf.Norme.GetSousGroupe("S21.G00.30");
            // An unbounded maximum comes back as int.MaxValue; message 02 caps salariés at 3.
            Assert.Equal(int.MaxValue, salarie.GetCardinalite(Message("01")).MaxCount);
            Assert.Equal(3, salarie.GetCardinalite(Message("02")).MaxCount);
            // With an empty context, S21.G00.06 still resolves and prints as (1,1).
            Assert.Equal("(1,1)", nf.Norme.GetSousGroupe("S21.G00.06").GetCardinalite(new Context()).ToString());
            // A non-numeric Max throws only when MaxCount is read.
            Assert.Throws<NormeException>(() => new Cardinalite { Max = "beaucoup" }.MaxCount);

            Context context = Message("02");
            // Setting the key again replaces 02 by an empty string, so a filter that needs 02 no
            // longer matches.
            context.SetKey("S10.G00.00.008", "");
            Assert.Equal(string.Empty, context.GetValue("S10.G00.00.008"));
            Assert.False(context.Matches(new Existence { Filter = "S10.G00.00.008=02" }));
        }

        [Fact]
        public void EnumerationsReadEachFormatAndItsDeletedFlag()
        {
            SOLROBEX.Norme.Norme norme = Sample().Norme;
            // ActiveValuesList leaves out the deleted value: 2 active out of 3.
            Assert.Equal(new[] { "01", "02" }, norme.GetEnumeration("TYPEENVOI").ActiveValuesList.Select(v => v.Value));
            Assert.Equal(3, norme.GetEnumeration("TYPEENVOI").ValuesList.Count());

            ListValue[] natures = norme.GetEnumeration("NATURE").ValuesList.ToArray();
            // The NATURE values carry a trigram, and the third is flagged as deleted.
            Assert.Equal(new[] { "01", "02", "04" }, natures.Select(v => v.Value));
            Assert.Equal("FCT", natures[1].Trigramme);
            Assert.True(natures[2].Deleted);

            ListValue[] contrats = norme.GetEnumeration("CONTRAT").ValuesList.ToArray();
            Assert.Equal("CDD", contrats[1].ShortName);
            Assert.Equal("Contrat à durée déterminée", contrats[1].DisplayName);
            Assert.Equal(new[] { false, false, false, true }, contrats.Select(v => v.Deleted));

            // A value with no short name gives null rather than an empty string.
            ListValue[] remunerations = norme.GetEnumeration("TYPEREM").ActiveValuesList.ToArray();
            Assert.Equal(new[] { "Brut", null, "Base" }, remunerations.Select(v => v.ShortName));
        }

        /// <summary>
        /// Builds rules with the given nature, usage, length bounds and rule types, and the raw
        /// source value to convert.
        /// </summary>
        private static ProcessRules Rules(NatureType nature, RubriqueUsage usage, int min, int max, string value, params RuleType[] rules)
        {
            return new ProcessRules(new Existence { Usage = usage })
            {
                Nature = nature,
                Length = new Length { Min = min, Max = max },
                Rules = rules.Select(r => new Rule { RuleType = r }).ToArray(),
                SourceValue = value
            };
        }

        [Fact]
        public void ProcessRulesConvertValuesBothWays()
        {
            // Percentage scales by 100 and drops the separator: 21,5 gives 2150, and the reverse
            // gives 21.5. The comma is replaced because the reverse output follows the current
            // culture.
            Assert.Equal("2150", Rules(NatureType.Decimal, RubriqueUsage.Facultative, 0, 5, "21,5", RuleType.Percentage).ProcessValue());
            Assert.Equal("21.5", Rules(NatureType.Decimal, RubriqueUsage.Facultative, 0, 5, "2150", RuleType.Percentage).ProcessValueReverse().Replace(',', '.'));
            // TenThousandth scales by 10000: 0.25 gives 2500.
            Assert.Equal("2500", Rules(NatureType.Decimal, RubriqueUsage.Facultative, 0, 5, "0.25", RuleType.TenThousandth).ProcessValue());
            // An integer is padded with zeros up to the minimum length, 5: 42 gives 00042.
            Assert.Equal("00042", Rules(NatureType.Integer, RubriqueUsage.Obligatoire, 5, 5, "42").ProcessValue());
            // UpperCase then CutRight keeps the first 4 characters; CutLeft keeps the last 4.
            Assert.Equal("ABCD", Rules(NatureType.Alphanumerique, RubriqueUsage.Obligatoire, 1, 4, "abcdef", RuleType.UpperCase, RuleType.CutRight).ProcessValue());
            Assert.Equal("CDEF", Rules(NatureType.Alphanumerique, RubriqueUsage.Obligatoire, 1, 4, "ABCDEF", RuleType.CutLeft).ProcessValue());
            // A null optional value, an empty obligatory one and a zero with ZeroAccepted false
            // all give an empty string.
            Assert.Equal("", Rules(NatureType.Alphanumerique, RubriqueUsage.Facultative, 1, 4, null, RuleType.UpperCase, RuleType.CutRight).ProcessValue());
            Assert.Equal("", Rules(NatureType.Decimal, RubriqueUsage.Obligatoire, 0, 5, "").ProcessValue());
            ProcessRules zeroRefused = Rules(NatureType.Decimal, RubriqueUsage.Facultative, 0, 5, "0");
            zeroRefused.Constraint = new Constraint { ZeroAccepted = false };
            Assert.Equal("", zeroRefused.ProcessValue());
            // The colon is dropped from a time: 08:30 gives 0830.
            Assert.Equal("0830", Rules(NatureType.Time, RubriqueUsage.Facultative, 4, 4, "08:30").ProcessValue());
        }

        /// <summary>
        /// Script data stub: Count answers 3 for the salarié code and 0 otherwise, and the other
        /// members give neutral values.
        /// </summary>
        private class Counter : IScriptData
        {
            public int Count(string code) { return code == "S21.G00.30" ? 3 : 0; }
            public decimal Sum(string code) { return 0; }
            public string Value(string code) { return null; }
        }

        [Fact]
        public void PrepareAssemblyCompilesTheNormeScripts()
        {
            NormeFile nf = Sample();
            // Scripts must be compiled before Compute runs them. S20.G00.05.010 returns the
            // salarié count, 3, and S10.G00.00.001 gives a fixed text that does not depend on the
            // data.
            nf.PrepareAssembly();
            Assert.Equal("3", nf.Norme.GetRubrique("S20.G00.05.010").Compute(new Counter()));
            Assert.Equal("SOLROBEX", nf.Norme.GetRubrique("S10.G00.00.001").Compute(new Counter()));
        }
    }
}
