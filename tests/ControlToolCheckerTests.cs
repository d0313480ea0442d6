using System;
using System.IO;
using System.Linq;
using SOLROBEX.Norme;
using Xunit;
using Anomalie = SOLROBEX.Norme.ControlToolCSV.Anomalie;

namespace SOLROBEX.Tests
{
    public class ControlToolCheckerTests
    {
        private static string Declaration(string dir, params string[] lines)
        {
            string txt = Path.Combine(dir, "declaration.dsn");
            System.IO.File.WriteAllLines(txt, lines);
            return txt;
        }

        [Fact]
        public void TheSampleToolWritesOneAnomalyPerFault()
        {
            ControlToolDescription tool = NormeTests.Sample().Norme.ControlTools.Single();
            Assert.True(tool.IsFound);
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string bilan = Path.Combine(dir, "declaration_bilan.csv");

            Assert.True(tool.Run(Declaration(dir, "S10.G00.00.001,'SOLROBEX'", "S21.G00.06.001,'123456789'", "S21.G00.11.001,'00012'",
                "S21.G00.30.001,'18505751234'", "S21.G00.30.002,'DUPONT'"), dir));
            Anomalie[] anomalies = new ControlToolCSV(bilan).Anomalies.ToArray();
            Assert.Equal(new[] { 2, 4 }, anomalies.Select(a => a.LineNumber));
            Assert.Equal(new[] { "S21.G00.06.001", "S21.G00.30.001" }, anomalies.Select(a => a.HeadingCodes.Single()));
            Assert.All(anomalies, a => Assert.Equal(Anomalie.LevelType.Error, a.Level));

            Assert.True(tool.Run(Declaration(dir, "S21.G00.06.001,'732829320'", "S21.G00.30.001,'1850575123456'"), dir));
            Assert.Empty(new ControlToolCSV(bilan).Anomalies);
        }

        [Fact]
        public void RunFailsWhenTheCheckerFindsNoDeclaration()
        {
            ControlToolDescription tool = NormeTests.Sample().Norme.ControlTools.Single();
            Assert.False(tool.Run(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), Path.GetTempPath()));
        }
    }
}
