namespace SOLROBEX.File.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SOLROBEX.File.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lecture des lignes du fichier.
        /// </summary>
        internal static string ImportLines {
            get {
                return ResourceManager.GetString("ImportLines", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique {0}.
        /// </summary>
        internal static string ShowRubrique {
            get {
                return ResourceManager.GetString("ShowRubrique", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La rubrique {0} n&#x27;existe pas dans la norme : la ligne est ignorée.
        /// </summary>
        internal static string ErrorUnknownRubrique {
            get {
                return ResourceManager.GetString("ErrorUnknownRubrique", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de chargement.
        /// </summary>
        internal static string LoadErrorTitle {
            get {
                return ResourceManager.GetString("LoadErrorTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier introuvable.
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur d&#x27;accès au fichier.
        /// </summary>
        internal static string FileReadError {
            get {
                return ResourceManager.GetString("FileReadError", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Écriture des lignes du fichier.
        /// </summary>
        internal static string WriteLines {
            get {
                return ResourceManager.GetString("WriteLines", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur d&#x27;écriture.
        /// </summary>
        internal static string WriteErrorTitle {
            get {
                return ResourceManager.GetString("WriteErrorTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} : fichier {1} écrit (norme {2}).
        /// </summary>
        internal static string LogExportDone {
            get {
                return ResourceManager.GetString("LogExportDone", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} : fichier {1} non écrit (norme {2}).
        /// </summary>
        internal static string LogExportFailed {
            get {
                return ResourceManager.GetString("LogExportFailed", resourceCulture);
            }
        }
    }
}
