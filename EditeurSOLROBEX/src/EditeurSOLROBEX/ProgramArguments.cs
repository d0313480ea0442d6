/*
 * Parses the command line once, in the constructor, into read-only properties. Arguments are read
 * left to right. One not starting with "-" sets Path, "-readonly" is a flag, and any other option
 * takes the next argument as its value. Option names are lowercased before matching. A missing
 * value or an unknown option throws ArgumentException with that option's text, and malformed enum
 * or Guid values throw from their parsing. The Can properties derive permissions from Version,
 * Protection and the readonly flag.
 */
using System;

namespace EditeurSOLROBEX
{
    /// <summary>
    /// La ligne de commande du programme : "-option valeur" (une option par valeur), un argument
    /// sans option étant le fichier à ouvrir. Voir le README pour la liste des options.
    /// </summary>
    public class ProgramArguments
    {
        public enum TypeStartAction
        {
            None,
            Open,
            DeclareInteractif,
            DeclareTo,
            DeclareBatch,
            MergeDelayed,
            NewMultiFile,
            NewEmpty,
            NewImport,
            NewReplace,
            NewCancel
        }

        public enum TypeVersion
        {
            Standard,
            Embedded
        }

        /// <summary>
        /// Edit : édition seule ; Full (donné par le programme qui lance l'éditeur) : déclaration.
        /// </summary>
        public enum TypeProtection
        {
            Edit,
            Full
        }

        public ProgramArguments(string[] args)
        {
            // Defaults, replaced if -normes or -databases appear.
            NormesDir = ConfigPaths.Normes;
            DatabasesDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            for (int i = 0; i < args.Length; i++)
            {
                // Example: "-Action" gives "action", and "f.xml" gives null. A lone "-" gives an
                // empty name and ends in the default throw.
                string option = args[i].StartsWith("-") ? args[i].Substring(1).ToLowerInvariant() : null;
                if (option == null)
                {
                    // A bare argument and -path both set Path, and the later one wins.
                    Path = args[i];
                    continue;
                }
                if (option == "readonly")
                {
                    ReadOnly = true;
                    continue;
                }
                // Example: ["-output"] alone gives i + 1 = 1 >= 1 and throws with "-output".
                if (i + 1 >= args.Length)
                    throw new ArgumentException(args[i]);
                // Pre-increment consumes the value so the loop does not read it again as an
                // argument. Example: ["-action", "open", "f.xml"] gives StartAction Open and Path
                // "f.xml".
                string value = args[++i];
                switch (option)
                {
                    // The ignoreCase flag accepts "declarebatch" for DeclareBatch, and an unknown
                    // name throws ArgumentException.
                    case "action": StartAction = (TypeStartAction)Enum.Parse(typeof(TypeStartAction), value, true); break;
                    case "version": Version = (TypeVersion)Enum.Parse(typeof(TypeVersion), value, true); break;
                    case "protection": Protection = (TypeProtection)Enum.Parse(typeof(TypeProtection), value, true); break;
                    case "path": Path = value; break;
                    case "output": Output = value; break;
                    case "template": Template = value; break;
                    case "delayed": DelayedSource = value; break;
                    case "normes": NormesDir = value; break;
                    case "databases": DatabasesDir = value; break;
                    case "welcome": Welcome = value; break;
                    case "licence": Licence = value; break;
                    case "webkey": WebKey = value; break;
                    case "salesrange": SalesRange = value; break;
                    // The Guid constructor throws FormatException on a malformed string.
                    case "dbid": DBID = new Guid(value); break;
                    // i has already moved to the value, so args[i - 1] is the option being
                    // reported.
                    default: throw new ArgumentException(args[i - 1]);
                }
            }
        }

        /// <summary>
        /// None when -action is absent, as Version defaults to Standard and Protection to Edit.
        /// </summary>
        public TypeStartAction StartAction { get; private set; }

        public TypeVersion Version { get; private set; }

        public TypeProtection Protection { get; private set; }

        /// <summary>
        /// Kept private and exposed only inverted, as CanModify.
        /// </summary>
        private bool ReadOnly { get; set; }

        public bool CanModify
        {
            get { return !ReadOnly; }
        }

        /// <summary>
        /// The Embedded version loses both creating new files and opening arbitrary ones.
        /// </summary>
        public bool CanCreateNew
        {
            get { return Version != TypeVersion.Embedded; }
        }

        public bool CanOpenAnyFile
        {
            get { return Version != TypeVersion.Embedded; }
        }

        /// <summary>
        /// False unless "-protection full" was given.
        /// </summary>
        public bool CanDeclare
        {
            get { return Protection == TypeProtection.Full; }
        }

        public string NormesDir { get; private set; }

        public string DatabasesDir { get; private set; }

        public string Welcome { get; private set; }

        public string Path { get; private set; }

        public string Output { get; private set; }

        public string DelayedSource { get; private set; }

        public string Template { get; private set; }

        public string Licence { get; private set; }

        public string WebKey { get; private set; }

        public string SalesRange { get; private set; }

        /// <summary>
        /// Guid.Empty when -dbid is not given.
        /// </summary>
        public Guid DBID { get; private set; }
    }
}
