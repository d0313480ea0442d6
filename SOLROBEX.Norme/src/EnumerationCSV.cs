/*
 * Reads a ';'-separated file in Windows-1252 into Line objects whose columns are addressed by
 * letter (A = code, B = display name, C = deleted flag) and exposes rows with a code and a display
 * name as ListValue items. Every raw line is also kept in file order next to its parsed Line, so
 * Save rewrites blank and '!' comment lines unchanged and writes edited or appended lines in their
 * current form. EnumerationCSVTrigramme moves the deleted flag to column D and reads a trigramme
 * from column C.
 */
namespace SOLROBEX.Norme {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Text;

    public abstract class EnumerationExternalFile {
        /// <summary>
        /// The file path is built from the directory of normePath plus relativePath, e.g.
        /// "d/norme.xml" and "x.csv" give "d/x.csv"; Path.Combine returns relativePath unchanged
        /// when it is rooted.
        /// </summary>
        public EnumerationExternalFile(string normePath, string relativePath, bool forceDeleted, bool ignoreRedondant) {
            Path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(normePath), relativePath);
            ForceDeleted = forceDeleted;
            IgnoreRedondant = ignoreRedondant;
        }
        public string Path {
            get;
            private set;
        }
        public bool IgnoreRedondant {
            get;
            private set;
        }
        public bool ForceDeleted {
            get;
            private set;
        }
        public abstract IEnumerable<ListValue> ListValues {
            get;
        }

    }

    /// <summary>
    /// Lis ou revis la norme CSV
    /// </summary>
    public class EnumerationCSV : EnumerationExternalFile {
        /// <summary>
        /// Holds the first parsed line when hasTitle is set, and stays null otherwise or when the
        /// file yields no parsed line.
        /// </summary>
        private Line _Title;
        private List<Line> _Lines;
        /// <summary>
        /// Keeps every line read, including those GetLine rejects, plus lines appended by the code
        /// indexer; this list alone is what Save writes.
        /// </summary>
        private List<SourcedLine>  _Rawlines = new List<SourcedLine>();

        class SourcedLine {
            public string Source { get; set; }
            public Line Line { get; set; }
            /// <summary>
            /// The parsed Line wins, so edits made through it reach Save; rejected lines fall back
            /// to their original text.
            /// </summary>
            public override string ToString() {
                if (Line != null) {
                    return Line.ToString();
                }
                return Source;
            }
        }
        public EnumerationCSV(string normePath, string relativePath, bool hasTitle, bool forceDeleted, bool ignoreRedondant) :
                base(normePath, relativePath, forceDeleted, ignoreRedondant) {
            _Title = null;
            _Lines = new List<Line>();
            try {
                // Uses the same encoding as Save, so a read then a save round-trips the
                // characters.
                using (var reader = new StreamReader(Path, Encoding.GetEncoding("Windows-1252"))) {
                    string data;
                    while ((data = reader.ReadLine()) != null) {
                        Line line = GetLine(data);
                        if (line != null) {
                            // The title is the first line GetLine accepts, so leading blank or '!'
                            // lines are skipped before it.
                            if (hasTitle && _Title == null) {
                                _Title = line;
                            } else {
                                _Lines.Add(line);
                            }
                        }
                        // Added even when line is null, so comments and blank lines keep their
                        // place in the saved file.
                        _Rawlines.Add(new SourcedLine() { Source = data, Line = line });
                    }
                }
            } catch (Exception) { } // ignore les fichiers supprimés
        }

        public Line Title {
            get {
                return _Title;
            }
        }

        public bool HasTitle {
            get {
                return _Title != null;
            }
        }

        public IEnumerable<Line> Lines {
            get {
                return _Lines;
            }
        }

        public int Count {
            get {
                return _Lines.Count;
            }
        }

        public virtual Line this[string code] {
            get {
                // Searches all raw lines, the title included, comparing codes with ordinal,
                // case-sensitive ==.
                var sl = _Rawlines.FirstOrDefault(l => l.Line != null && l.Line.Code == code);
                if (sl != null) {
                    return sl.Line;
                }
                else {
                    // A missing code yields a new line with the code in column A. It is added only
                    // to _Rawlines, so Lines, Count and ListValues do not see it until the file is
                    // read again, but Save writes it.
                    var sl2 = new SourcedLine() {
                        Line = new Line(code)
                    };
                    _Rawlines.Add(sl2);
                    return sl2.Line;
                }
            }
        }

        public class Line {
            private string[] _items;
            public Line(string data) {
                // Splits on every ';' with no quote handling, so "a;\"b;c\"" gives three items.
                _items = data.Split(';');
            }

            protected virtual char CodeColumn {
                get {
                    return 'A';
                }
            }
            protected virtual char DisplayColumn {
                get {
                    return 'B';
                }
            }
            protected virtual char DeletedColumn {
                get {
                    return 'C';
                }
            }
            protected virtual char? ShortColumn {
                get {
                    return null;
                }
            }
            public override string ToString() {
                return string.Join(";", _items);
            }
            public string this[int index] {
                get {
                    if (_items != null && _items.Length > index) {
                        // Reading strips ' and " from both ends and yields an empty string past
                        // the last column; writing stores the value as given.
                        return _items[index].Trim('"', '\'');
                    } else {
                        return string.Empty;
                    }
                }
                set {
                    // Pads with empty items up to index, e.g. setting index 3 on a two-item line
                    // adds two items.
                    while (_items.Length <= index) {
                        _items = _items.Concat(new string[] { string.Empty }).ToArray();
                    }
                    _items[index] = value;
                }
            }
            public string this[char pos] {
                get {
                    // A letter becomes a zero-based index, case-insensitive: 'b' and 'B' both give
                    // 1.
                    return this[char.ToUpper(pos) - 'A'];
                }
                set {
                    this[char.ToUpper(pos) - 'A'] = value;
                }
            }
            public string Code {
                get {
                    return this[this.CodeColumn];
                }
            }
            public string DisplayName {
                get {
                    return this[this.DisplayColumn];
                }
                set {
                    this[this.DisplayColumn] = value;
                }
            }
            public string ShortName {
                get {
                    char? column = this.ShortColumn;
                    // Stays null on the base Line because ShortColumn is null, even when extra
                    // columns exist.
                    return column == null ? null : this[column.Value];
                }
            }
            public bool Deleted {
                get {
                    bool result = false;
                    // An empty cell means false; bool.TryParse accepts "true"/"false" in any case;
                    // otherwise only the listed yes-like tokens ("1", "+", "o", "y", "oui", "ok"
                    // and the like) count as true, and anything else is false.
                    var ss = this[this.DeletedColumn].Trim();
                    if (string.IsNullOrEmpty(ss)) {
                        return false;
                    } else if (bool.TryParse(ss, out result)) {
                        return result;
                    } else if (ss == "1" || ss == "+" || string.Equals(ss, "o", StringComparison.InvariantCultureIgnoreCase) || string.Equals(ss, "y", StringComparison.InvariantCultureIgnoreCase)
                        || string.Equals(ss, "yes", StringComparison.InvariantCultureIgnoreCase)
                        || string.Equals(ss, "vrai", StringComparison.InvariantCultureIgnoreCase)
                        || string.Equals(ss, "true", StringComparison.InvariantCultureIgnoreCase)
                        || string.Equals(ss, "oui", StringComparison.InvariantCultureIgnoreCase)
                        || string.Equals(ss, "ok", StringComparison.InvariantCultureIgnoreCase)
                    ) {
                        return true;
                    } else {
                        return false;
                    }
                }
                set {
                    // Writes "1", which the getter reads back as true, or clears the cell.
                    this[DeletedColumn] = (value ? "1" : string.Empty);
                }
            }
            public virtual ListValue ListValue {
                get {
                    return new ListValue() {
                        Value = this.Code,
                        DisplayName = this.DisplayName,
                        ShortName = this.ShortName,
                        Deleted = this.Deleted
                    };
                }
            }
        } // class EnumerationCSV.Line
        public override IEnumerable<ListValue> ListValues {
            get {
                var result = new List<ListValue>();
                string strwhat, strdisplay;
                foreach (Line l in this.Lines) {
                    strwhat = l.Code;
                    strdisplay = l.DisplayName;
                    // Rows missing a code or a display name are dropped; the title is never in
                    // Lines, so it is never listed.
                    if (!string.IsNullOrEmpty(strwhat) && !string.IsNullOrEmpty(strdisplay)) {
                        result.Add(l.ListValue);
                    }
                }
                return result;
            }
        }
        public void Save() {
            this.Save(this.Path);
        }
        public void Save(string path) {
            // Parsed lines are rejoined with ';' from their raw items, so quotes that the getters
            // strip are written back as they were read.
            System.IO.File.WriteAllLines(path, _Rawlines.Select(l => l.ToString()), Encoding.GetEncoding("Windows-1252"));
        }
        protected virtual Line GetLine(string data) {
            // Whitespace-only lines and lines whose first non-space character is '!' are not
            // parsed.
            if (string.IsNullOrWhiteSpace(data) || data.TrimStart()[0] == '!') {
                return null;
            } else {
                return new Line(data);
            }
        }
    } // class EnumerationCSV

    class EnumerationCSVTrigramme : EnumerationCSV {
        public EnumerationCSVTrigramme(string normePath, string relativePath, bool hasTitle, bool forceDeleted, bool ignoreRedondant) :
                base(normePath, relativePath, hasTitle, forceDeleted, ignoreRedondant) {
        }
        /// <summary>
        /// Runs from the base constructor before this class's constructor body, which is possible
        /// because it reads no field of the derived class.
        /// </summary>
        protected override Line GetLine(string data) {
            if (string.IsNullOrWhiteSpace(data) || data.TrimStart()[0] == '!') {
                return null;
            } else {
                return new LineTrigramme(data);
            }
        }
        /// <summary>
        /// Column C becomes the trigramme, so the deleted flag moves to column D.
        /// </summary>
        public class LineTrigramme : Line {
            public LineTrigramme(string data) : base(data) { }
            protected virtual char TrigrammeColumn { get { return 'C'; } }
            protected override char DeletedColumn {
                get {
                    return 'D';
                }
            }
            public string Trigramme {
                get {
                    return this[this.TrigrammeColumn];
                }
            }
            public override ListValue ListValue {
                get {
                    return new ListValue() {
                        Value = this.Code,
                        DisplayName = this.DisplayName,
                        ShortName = this.ShortName,
                        Deleted = this.Deleted,
                        Trigramme = this.Trigramme
                    };
                }
            }
        }
    } // class EnumerationCSVTrigramme
} // namespace SOLROBEX.Norme
