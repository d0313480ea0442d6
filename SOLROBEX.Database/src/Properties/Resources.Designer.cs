namespace SOLROBEX.Database.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("SOLROBEX.Database.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Aucune anomalie.
        /// </summary>
        internal static string StatusBarInfosNoError {
            get {
                return ResourceManager.GetString("StatusBarInfosNoError", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 erreur.
        /// </summary>
        internal static string StatusBarInfosError {
            get {
                return ResourceManager.GetString("StatusBarInfosError", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 avertissement.
        /// </summary>
        internal static string StatusBarInfosWarning {
            get {
                return ResourceManager.GetString("StatusBarInfosWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1 information.
        /// </summary>
        internal static string StatusBarInfosInformation {
            get {
                return ResourceManager.GetString("StatusBarInfosInformation", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} erreurs.
        /// </summary>
        internal static string StatusBarInfosErrors {
            get {
                return ResourceManager.GetString("StatusBarInfosErrors", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} avertissements.
        /// </summary>
        internal static string StatusBarInfosWarnings {
            get {
                return ResourceManager.GetString("StatusBarInfosWarnings", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} informations.
        /// </summary>
        internal static string StatusBarInfosInformations {
            get {
                return ResourceManager.GetString("StatusBarInfosInformations", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur est survenue lors de l&#x27;édition, toutes vos modifications seront perdues. En cas de récurrence, contacter déclaration sociale..
        /// </summary>
        internal static string ErrorEditor {
            get {
                return ResourceManager.GetString("ErrorEditor", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur est survenue lors de la création de votre déclaration. En cas de récurrence, contacter déclaration sociale..
        /// </summary>
        internal static string ErrorGenerator {
            get {
                return ResourceManager.GetString("ErrorGenerator", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de travail.
        /// </summary>
        internal static string DatabaseFilter {
            get {
                return ResourceManager.GetString("DatabaseFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code {0} n&#x27;existe pas à cet endroit de la norme : il est ignoré..
        /// </summary>
        internal static string UnknownCode {
            get {
                return ResourceManager.GetString("UnknownCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique obligatoire non renseignée..
        /// </summary>
        internal static string CheckMissing {
            get {
                return ResourceManager.GetString("CheckMissing", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique non utilisée dans ce contexte..
        /// </summary>
        internal static string CheckForbidden {
            get {
                return ResourceManager.GetString("CheckForbidden", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur incorrecte pour une rubrique de nature {0}..
        /// </summary>
        internal static string CheckNature {
            get {
                return ResourceManager.GetString("CheckNature", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La valeur zéro n&#x27;est pas acceptée..
        /// </summary>
        internal static string CheckZero {
            get {
                return ResourceManager.GetString("CheckZero", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur absente de la liste {0}..
        /// </summary>
        internal static string CheckNotInList {
            get {
                return ResourceManager.GetString("CheckNotInList", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur supprimée de la liste {0}..
        /// </summary>
        internal static string CheckDeletedValue {
            get {
                return ResourceManager.GetString("CheckDeletedValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur trop longue ({0} caractères au plus)..
        /// </summary>
        internal static string CheckTooLong {
            get {
                return ResourceManager.GetString("CheckTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur trop courte ({0} caractères au moins)..
        /// </summary>
        internal static string CheckTooShort {
            get {
                return ResourceManager.GetString("CheckTooShort", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il faut au moins {0} {1}..
        /// </summary>
        internal static string CheckTooFew {
            get {
                return ResourceManager.GetString("CheckTooFew", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il ne faut pas plus de {0} {1}..
        /// </summary>
        internal static string CheckTooMany {
            get {
                return ResourceManager.GetString("CheckTooMany", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur {0} gardée à la fusion, la valeur {1} est écartée..
        /// </summary>
        internal static string MergeConflict {
            get {
                return ResourceManager.GetString("MergeConflict", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le sous-groupe différé {0} n'a pas de place dans le fichier : il est ignoré..
        /// </summary>
        internal static string DelayedNoPlace {
            get {
                return ResourceManager.GetString("DelayedNoPlace", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à La règle de remplacement n'a pas pu être appliquée dans {0} : {1}.
        /// </summary>
        internal static string ReplaceRuleFailed {
            get {
                return ResourceManager.GetString("ReplaceRuleFailed", resourceCulture);
            }
        }
    }
}
