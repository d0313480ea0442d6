namespace SOLROBEX.Norme.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("SOLROBEX.Norme.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Recherche une chaîne localisée semblable à La norme est invalide..
        /// </summary>
        internal static string BadNorme {
            get {
                return ResourceManager.GetString("BadNorme", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un script de la norme {0} ne compile pas : {1}.
        /// </summary>
        internal static string BadScript {
            get {
                return ResourceManager.GetString("BadScript", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune norme n&#x27;a pu être lue dans le dossier {0}..
        /// </summary>
        internal static string NoNorme {
            get {
                return ResourceManager.GetString("NoNorme", resourceCulture);
            }
        }
    }
}
