/*
 * Loads a semicolon-separated control report into typed row objects and exposes them in file
 * order. The constructor reads each text line and passes it to Line.Get, which picks a subclass
 * from the first character: F for the file summary, D for a declaration, A for an anomaly. Each
 * row keeps only its raw fields, and every property reads one column on demand through the letter
 * indexer. A malformed number or date therefore fails only when that property is read, not while
 * the report loads. Anomalies narrows the parsed rows down to anomaly rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SOLROBEX.Norme
{
    public class ControlToolCSV
    {
        string _Path;
        /// <summary>
        /// Parsed rows in file order. Empty lines never reach this list because Get returns null
        /// for them.
        /// </summary>
        List<Line> _Lines;

        /// <summary>
        /// Reads the whole report at construction. Empty lines are skipped. An unknown row prefix
        /// makes Line.Get throw, which ends reading; rows parsed before it stay in Lines. A report
        /// that cannot be read throws to the caller.
        /// </summary>
        public ControlToolCSV(string path)
        {
            _Path = path;
            _Lines = new List<Line>();

            try
            {
                // The report is decoded with the Windows-1252 code page, one byte per character.
                using (TextReader r = new StreamReader(path, Encoding.GetEncoding("Windows-1252")))
                {
                    string data;

                    // ReadLine strips the line ending and returns null at end of stream, which
                    // ends the loop.
                    while ((data = r.ReadLine()) != null)
                    {
                        // Only an empty line makes Get return null, so the check below just skips
                        // blank lines.
                        Line l = Line.Get(data);

                        if (l != null)
                            _Lines.Add(l);
                    }
                }
            }
            catch (NotSupportedException)
            {
            }
        }

        public IEnumerable<Line> Lines
        {
            get { return _Lines; }
        }

        public IEnumerable<Anomalie> Anomalies
        {
            get
            {
                // A new list is built on each read. Callers may change it without affecting Lines,
                // and it keeps file order.
                List<Anomalie> anoms = new List<Anomalie>();

                foreach (Line l in _Lines)
                    if (l is Anomalie)
                        anoms.Add((Anomalie)l);

                return anoms;
            }
        }

        /// <summary>
        /// One report row split into raw fields. Fields are addressed either by zero-based index or
        /// by a spreadsheet-style column letter, where A is the first field.
        /// </summary>
        public class Line
        {
            string[] _items;

            protected Line(string data)
            {
                // Split keeps empty fields, so column letters stay aligned: "A;;x" gives three
                // items, and column B is "".
                _items = data.Split(';');
            }

            /// <summary>
            /// Only the first character is tested, and it is case-sensitive. "F;..." and "File;..."
            /// both become File rows, while a row starting with "f" throws NotSupportedException.
            /// </summary>
            public static Line Get(string data)
            {
                if (String.IsNullOrEmpty(data))
                    return null;

                switch (data[0])
                {
                    case 'F':
                        return new File(data);

                    case 'D':
                        return new Declaration(data);

                    case 'A':
                        return new Anomalie(data);

                    default:
                        throw new NotSupportedException();
                }
            }

            /// <summary>
            /// Removes one pair of surrounding double quotes only when both ends have one:
            /// "\"ABC\"" gives ABC, and "\"ABC" is returned unchanged. Values shorter than two
            /// characters are returned as they are.
            /// </summary>
            public static string Unquotify(string val)
            {
                if (String.IsNullOrEmpty(val) || val.Length < 2)
                    return val;

                if (val[0] == '"' && val[val.Length - 1] == '"')
                    val = val.Substring(1, val.Length - 2);

                return val;
            }

            /// <summary>
            /// An index past the last field gives an empty string rather than throwing, so a short
            /// row reads as blank trailing columns.
            /// </summary>
            public string this[int index]
            {
                get
                {
                    if (_items != null && _items.Length > index)
                        return Unquotify(_items[index]);

                    return String.Empty;
                }
            }

            public string this[char pos]
            {
                get
                {
                    // The letter is upper-cased and turned into an offset from 'A': 'b' becomes
                    // 'B' - 'A' = 1, the second field.
                    return this[Char.ToUpper(pos) - 'A'];
                }
            }

            public char Nature
            {
                get
                {
                    // For a row built by Get, column A begins with the prefix letter that chose
                    // the subclass, so Nature returns that letter. '\0' appears only when column A
                    // is empty.
                    if (_items != null && _items.Length > 0 && this['A'].Length > 0)
                        return this['A'][0];

                    return '\0';
                }
            }
        }

        /// <summary>
        /// Summary row for the whole checked file. Every int property uses int.Parse, so an empty
        /// or non-numeric column throws FormatException when that property is read.
        /// </summary>
        public class File : Line
        {
            internal File(string data)
                : base(data)
            {
            }

            public string Filename
            {
                // Nom du fichier traité
                get { return this['B']; }
            }

            public string VersionDadsuCtl
            {
                // Version du contrôle
                get { return this['D']; }
            }

            /// <summary>
            /// DateTime.Parse follows the current culture's date format and throws if column E
            /// cannot be parsed.
            /// </summary>
            public DateTime Date
            {
                // Date du contrôle
                get { return DateTime.Parse(this['E']); }
            }

            /// <summary>
            /// Exact, case-sensitive match: "ok" or " OK" gives false.
            /// </summary>
            public bool OK
            {
                // Contrôle OK
                get { return this['F'] == "OK"; }
            }

            public int EmployeeCount
            {
                // Nombre de salariés
                get { return int.Parse(this['G']); }
            }

            public int FileSize
            {
                // Taille du fichier traité
                get { return int.Parse(this['H']); }
            }

            public int DeclarationsCount
            {
                // Nombre de déclarations dans le fichier
                get { return int.Parse(this['I']); }
            }

            public int DeclarationsOKCount
            {
                // Nombre de déclarations OK
                get { return int.Parse(this['J']); }
            }

            public int DeclarationsKOCount
            {
                // Nombre de déclarations avec au moins une anomalie
                get { return int.Parse(this['K']); }
            }

            public int ErrorsCount
            {
                // Nombre total d'anomalies
                get { return int.Parse(this['L']); }
            }

            public int GroupedErrorsCount
            {
                // Nombre d'anomalies en lignes regroupées
                get { return int.Parse(this['M']); }
            }

            public int GeneralErrorsCount
            {
                // Nombre d'anomalies générales
                get { return int.Parse(this['N']); }
            }

            public int GroupedGeneralErrorsCount
            {
                // Nombre d'anomalies générales en lignes regroupées
                get { return int.Parse(this['O']); }
            }

            public int DeclarationsErrorsCount
            {
                get { return int.Parse(this['P']); }
            }

            public int GroupedDeclarationsErrorsCount
            {
                get { return int.Parse(this['Q']); }
            }

            public int MaxAnno
            {
                // Nombre maximum d'anomalies du fichier
                get { return int.Parse(this['R']); }
            }
        }

        /// <summary>
        /// One declaration inside the checked file. Text columns are returned as read, minus any
        /// surrounding quotes, and numeric columns throw on bad input like those of File.
        /// </summary>
        public class Declaration : Line
        {
            internal Declaration(string data)
                : base(data)
            {
            }

            public int DeclarationNumber
            {
                // Numéro de la déclaration
                get { return int.Parse(this['B']); }
            }

            /// <summary>
            /// Same exact "OK" test as File.OK.
            /// </summary>
            public bool OK
            {
                // Déclaration OK
                get { return this['C'] == "OK"; }
            }

            public int EmployeeCount
            {
                // Nombre de salariés dans la déclaration
                get { return int.Parse(this['D']); }
            }

            public string SIREN
            {
                // SIREN
                get { return this['E']; }
            }

            public string NIC
            {
                get { return this['F']; }
            }

            public string RaisonSociale
            {
                // Raison sociale
                get { return this['G']; }
            }

            public string DatesReference
            {
                // Dates de référence
                get { return this['H']; }
            }

            public string TypeNature
            {
                get { return this['I']; }
            }

            public string Fraction
            {
                get { return this['J']; }
            }

            public string DatesRattachement
            {
                // Dates de rattachement
                get { return this['K']; }
            }

            public string Periodicite
            {
                // Périodicité
                get { return this['L']; }
            }

            public int ErrorsCount
            {
                // Nombre d'anomalies dans la déclaration
                get { return int.Parse(this['M']); }
            }

            public int GroupedErrorsCount
            {
                // Nombre d'anomalies en lignes regroupées
                get { return int.Parse(this['N']); }
            }
        }

        /// <summary>
        /// One anomaly reported by the control. Several properties split a single column into
        /// parts: Ident into NIR and Matricule, and Description into Code, Type and Message.
        /// </summary>
        public class Anomalie : Line
        {
            public enum LevelType { Error, Warning, Information }

            internal Anomalie(string data)
                : base(data)
            {
            }

            public int GroupedErrorsCount
            {
                // Nombre d'anomalies en lignes regroupées
                get { return int.Parse(this['B']); }
            }

            public int DeclarationNumber
            {
                // Numéro de la déclaration concernée
                get { return int.Parse(this['C']); }
            }

            public int ErrorNumber
            {
                // Numéro d'anomalie dans la déclaration
                get { return int.Parse(this['D']); }
            }

            public string ErrorCode
            {
                // Code de l'anomalie
                get { return this['E']; }
            }

            public int LineNumber
            {
                // Numéro de ligne dans le fichier
                get { return int.Parse(this['F']); }
            }

            public string[] HeadingCodes
            {
                // Code rubrique(s) concernée(s) par l'anomalie
                get
                {
                    // Column G may list several codes separated by '/', and each one is trimmed:
                    // "A01 / B02" gives "A01" and "B02". An empty column gives one empty code, not
                    // an empty array.
                    string[] codes = this['G'].Split('/');

                    for (int i = 0; i < codes.Length; i++)
                        codes[i] = codes[i].Trim();

                    return codes;
                }
            }

            public string HeadingDescription
            {
                // Description rubrique de l'anomalie
                get { return this['H']; }
            }

            public string Value
            {
                // Valeur de la rubrique en cause
                get { return this['I']; }
            }

            public string LastName
            {
                // Nom
                get { return this['J']; }
            }

            public string FirstName
            {
                // Prénoms
                get { return this['K']; }
            }

            public string CommonName
            {
                // Nom d'usage
                get { return this['L']; }
            }

            public string Ident
            {
                // NIR / Matricule
                get { return this['M']; }
            }

            public string NIR
            {
                // NIR
                get
                {
                    // Split always returns at least one element. NIR is the text before the first
                    // '/', or the whole Ident when there is no '/', and it is not trimmed.
                    string[] items = Ident.Split('/');
                    if (items.Length > 0)
                        return items[0];
                    return String.Empty;
                }
            }

            public string Matricule
            {
                // Matricule
                get
                {
                    // Empty when Ident has no '/'. Anything after a second '/' is ignored.
                    string[] items = Ident.Split('/');
                    if (items.Length > 1)
                        return items[1];
                    return String.Empty;
                }
            }

            public string DatesPeriode
            {
                // Date(s) de période
                get { return this['N']; }
            }

            public string NICAffectation
            {
                // NIC Affectation
                get { return this['O']; }
            }

            public string Description
            {
                // Description
                get { return this['P']; }
            }

            public string[] DescriptionItems
            {
                // Description
                get
                {
                    // The split stops at three parts, so a message containing '/' stays whole: "C1
                    // / Avertissement / a/b" gives "C1", "Avertissement" and "a/b".
                    string[] items = Description.Split(new char[] { '/' }, 3);

                    for (int i = 0; i < items.Length; i++)
                        items[i] = items[i].Trim();

                    return items;
                }
            }

            public string Code
            {
                // Code
                get
                {
                    // Code, Type and Message each split Description again on every read.
                    string[] items = DescriptionItems;
                    if (items.Length > 0)
                        return items[0];
                    return String.Empty;
                }
            }

            public string Type
            {
                // Type
                get
                {
                    string[] items = DescriptionItems;
                    if (items.Length > 1)
                        return items[1];
                    return String.Empty;
                }
            }

            public LevelType Level
            {
                get
                {
                    // Matching is exact and case-sensitive on the trimmed second part.
                    // "Avertissement" maps to Warning and "Attention" to Information; anything
                    // else, including an empty Type, counts as Error.
                    switch (Type)
                    {
                        case "Avertissement":
                            return LevelType.Warning;
                        case "Attention":
                            return LevelType.Information;
                        default:
                            return LevelType.Error;
                    }
                }
            }

            public string Message
            {
                // Message d'anomalie
                get
                {
                    string[] items = DescriptionItems;
                    // Empty when the description has fewer than two '/'.
                    if (items.Length > 2)
                        return items[2];
                    return String.Empty;
                }
            }
        }
    }
}
