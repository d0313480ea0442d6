// Tient lieu du contrôleur de déclarations externe (l'exécutable d'un outil de contrôle de la norme).
// Appel : controle-exemple.exe /CTLP "<fichier de paramètres>" (DADSU=<déclaration texte>, REP_BILAN=<dossier>).
// Il contrôle chaque ligne CODE,'VALEUR' de la déclaration et écrit le bilan CSV
// REP_BILAN/<nom de la déclaration sans extension>_bilan.csv : une ligne F, une ligne D, une ligne A par anomalie.
// Code de sortie : 0 une fois le bilan écrit, 30 et plus si les paramètres ou la déclaration manquent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ControlToolChecker
{
    static class Program
    {
        static readonly Encoding Ansi = Encoding.GetEncoding("Windows-1252");

        static readonly Regex LineFormat = new Regex(@"^(S\d{2}\.G\d{2}\.\d{2}\.\d{3}),'([^,]*)'$");

        // Rubriques de date (jjmmaaaa) de la norme d'exemple.
        static readonly string[] Dates = { "S20.G00.05.005", "S21.G00.30.006", "S21.G00.40.001", "S21.G00.51.001" };

        static int Main(string[] args)
        {
            if (args.Length != 2 || !string.Equals(args[0], "/CTLP", StringComparison.OrdinalIgnoreCase) || !File.Exists(args[1]))
                return 30;

            Dictionary<string, string> param = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string l in File.ReadAllLines(args[1], Ansi))
            {
                int eq = l.IndexOf('=');
                if (eq > 0)
                    param[l.Substring(0, eq).Trim()] = l.Substring(eq + 1).Trim();
            }

            string dadsu, rep;
            if (!param.TryGetValue("DADSU", out dadsu) || !File.Exists(dadsu) || !param.TryGetValue("REP_BILAN", out rep) || !Directory.Exists(rep))
                return 31;

            List<string[]> anomalies = new List<string[]>();
            Dictionary<string, string> first = new Dictionary<string, string>();
            string previous = string.Empty;
            int salaries = 0;
            string[] lines = File.ReadAllLines(dadsu, Ansi);

            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;

                Match m = LineFormat.Match(lines[i]);
                if (!m.Success)
                {
                    Add(anomalies, i, "", "", lines[i], "CTL01", "Erreur", "ligne mal formée, CODE,'VALEUR' attendu");
                    continue;
                }

                string code = m.Groups[1].Value, value = m.Groups[2].Value;
                if (!first.ContainsKey(code))
                    first[code] = value;

                // Un salarié commence à une rubrique S21.G00.30 qui ne suit pas une rubrique S21.G00.30 de code inférieur.
                if (code.StartsWith("S21.G00.30.") && !(previous.StartsWith("S21.G00.30.") && string.CompareOrdinal(previous, code) < 0))
                    salaries++;
                previous = code;

                if (value.Length == 0)
                    Add(anomalies, i, code, "", value, "CTL02", "Avertissement", "valeur vide");
                else if (code == "S21.G00.06.001" && !Luhn(value))
                    Add(anomalies, i, code, "SIREN", value, "CTL03", "Erreur", "SIREN invalide, 9 chiffres et une clé de Luhn juste attendus");
                else if (code == "S21.G00.11.001" && !Regex.IsMatch(value, @"^\d{5}$"))
                    Add(anomalies, i, code, "NIC", value, "CTL04", "Erreur", "NIC invalide, 5 chiffres attendus");
                else if (code == "S21.G00.30.001" && !Regex.IsMatch(value, @"^\d{6}[\dAB]\d{6}$"))
                    Add(anomalies, i, code, "NIR", value, "CTL05", "Erreur", "NIR invalide, 13 caractères attendus");
                else if (Array.IndexOf(Dates, code) >= 0 && !DateTime.TryParseExact(value, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d))
                    Add(anomalies, i, code, "Date", value, "CTL06", "Erreur", "date invalide, JJMMAAAA attendu");
            }

            string n = anomalies.Count.ToString(), ok = anomalies.Count == 0 ? "OK" : "KO", sal = salaries.ToString();
            using (TextWriter w = new StreamWriter(Path.Combine(rep, Path.GetFileNameWithoutExtension(dadsu) + "_bilan.csv"), false, Ansi))
            {
                Write(w, "F", Path.GetFileName(dadsu), "", "1.0", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), ok, sal,
                    new FileInfo(dadsu).Length.ToString(), "1", ok == "OK" ? "1" : "0", ok == "OK" ? "0" : "1", n, n, "0", "0", n, n, n);
                Write(w, "D", "1", ok, sal, Get(first, "S21.G00.06.001"), Get(first, "S21.G00.11.001"), Get(first, "S21.G00.06.002"), "", "", "", "", "", n, n);
                foreach (string[] a in anomalies)
                    Write(w, a);
            }

            return 0;
        }

        static void Add(List<string[]> anomalies, int index, string code, string label, string value, string ctl, string type, string message)
        {
            anomalies.Add(new string[] { "A", "1", "1", (anomalies.Count + 1).ToString(), ctl, (index + 1).ToString(), code, label, value,
                "", "", "", "", "", "", ctl + " / " + type + " / " + message });
        }

        static bool Luhn(string siren)
        {
            if (!Regex.IsMatch(siren, @"^\d{9}$"))
                return false;

            int sum = 0;
            for (int i = 0; i < 9; i++)
            {
                int d = (siren[8 - i] - '0') * (i % 2 + 1);
                sum += d > 9 ? d - 9 : d;
            }
            return sum % 10 == 0;
        }

        static string Get(Dictionary<string, string> values, string code)
        {
            string v;
            return values.TryGetValue(code, out v) ? v : string.Empty;
        }

        // Le bilan est découpé sur ';' sans échappement : un ';' d'une valeur devient ','.
        static void Write(TextWriter w, params string[] cells)
        {
            w.WriteLine(string.Join(";", cells.Select(c => c.Replace(';', ','))));
        }
    }
}
