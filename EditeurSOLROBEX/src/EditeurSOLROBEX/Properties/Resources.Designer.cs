namespace EditeurSOLROBEX.Properties
{
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EditeurSOLROBEX.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour tous
        ///   les accès aux ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} Outil alternatif .
        /// </summary>
        internal static string AboutApp {
            get {
                return ResourceManager.GetString("AboutApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version {0}.
        /// </summary>
        internal static string AboutVersion {
            get {
                return ResourceManager.GetString("AboutVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter au même niveau.
        /// </summary>
        internal static string AddNoCode {
            get {
                return ResourceManager.GetString("AddNoCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un libellé champ.
        /// </summary>
        internal static string AddWithCode {
            get {
                return ResourceManager.GetString("AddWithCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Assistance_Online16_2 {
            get {
                object obj = ResourceManager.GetObject("Assistance-Online16-2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cahier .
        /// </summary>
        internal static string Cahier {
            get {
                return ResourceManager.GetString("Cahier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Calc {
            get {
                object obj = ResourceManager.GetObject("Calc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun champ concerné par un changement de base de calcul, de CTP ou d&apos;arrêt de travail n&apos;a été trouvé..
        /// </summary>
        internal static string CantFind {
            get {
                return ResourceManager.GetString("CantFind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Changements.
        /// </summary>
        internal static string Changed {
            get {
                return ResourceManager.GetString("Changed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérification de la version de l&apos;outil de contrôle.
        /// </summary>
        internal static string CheckingControlToolVersion {
            get {
                return ResourceManager.GetString("CheckingControlToolVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur c&apos;est produite lors de l&apos;accès au presse papier; nous ne pouvons pas effectuer d&apos;opération de copier/coupé/coller sur le composant concerné. 
        ///Détails: {0}.
        /// </summary>
        internal static string ClipboardExternalException {
            get {
                return ResourceManager.GetString("ClipboardExternalException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre identifiant est corrompu, vous ne pouvez plus effectuer d&apos;opération de couper/coller sur un champ, veuillez redémarrer l&apos;éditeur SVP.
        /// </summary>
        internal static string ClipboardXmlException {
            get {
                return ResourceManager.GetString("ClipboardXmlException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Codes {
            get {
                object obj = ResourceManager.GetObject("Codes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression de rubrique(s).
        /// </summary>
        internal static string ConfirmDeleteTitle {
            get {
                return ResourceManager.GetString("ConfirmDeleteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur empêche l&apos;utilisation normale du contrôle de la déclaration; le contrôle sera toutefois réalisé, mais vous pourriez obtenir un résultat inattendu. Veuillez contacter le service d&apos;assistance technique d&apos;PRIVIVAN afin de résoudre ce problème..
        /// </summary>
        internal static string ConfirmErrorDeclaration {
            get {
                return ResourceManager.GetString("ConfirmErrorDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        internal static string ConfirmErrorDeclarationTitle {
            get {
                return ResourceManager.GetString("ConfirmErrorDeclarationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation d&apos;écrasement.
        /// </summary>
        internal static string ConfirmOverwrite {
            get {
                return ResourceManager.GetString("ConfirmOverwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Control {
            get {
                object obj = ResourceManager.GetObject("Control", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;outil de contrôle n&apos;a pas pu être trouvé. Il ne sera pas possible de contrôler votre fichier..
        /// </summary>
        internal static string ControlToolNotFound {
            get {
                return ResourceManager.GetString("ControlToolNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous télécharger et installer la dernière version ?.
        /// </summary>
        internal static string ControlToolProposeDownload {
            get {
                return ResourceManager.GetString("ControlToolProposeDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Outil de contrôle présent.
        /// </summary>
        internal static string ControlToolUsable {
            get {
                return ResourceManager.GetString("ControlToolUsable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Copy {
            get {
                object obj = ResourceManager.GetObject("Copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème de diagnostic avec le &quot;Serveur de contrôle&quot; vérifiez que Java est installé.
        /// </summary>
        internal static string CTDiagDefective {
            get {
                return ResourceManager.GetString("CTDiagDefective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème de diagnostic avec le &quot;Serveur de contrôle&quot;
        ///  vérifiez que 
        ///- le logiciel de l&apos;éditeur SOLROBEX utilise java 32 bits
        ///- la machine virtuelle java est installée.
        ///https://www.java.com/fr/download/win10.jsp.
        /// </summary>
        internal static string CTDiagDefective32 {
            get {
                return ResourceManager.GetString("CTDiagDefective32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème de diagnostic avec le &quot;Serveur de contrôle&quot;
        /// vérifiez que 
        /// - le logiciel de l&apos;éditeur SOLROBEX utilise java 64 bits
        /// - la machine virtuelle java est installée.
        /// https://www.java.com/fr/download/win10.jsp.
        /// </summary>
        internal static string CTDiagDefective64 {
            get {
                return ResourceManager.GetString("CTDiagDefective64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour fonctionner, l&apos;outil de contrôle nécessite une installation de la machine virtuelle java. Pour installer OpenJDK :
        ///https://www.oracle.com/fr/java/technologies/javase/javase-jdk11-downloads.html.
        /// </summary>
        internal static string CTDiagDownloadJava32 {
            get {
                return ResourceManager.GetString("CTDiagDownloadJava32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour fonctionner, l&apos;outil de contrôle nécessite de correctement configurer java.
        ///Pour installer OpenJDK :
        ///https://www.oracle.com/fr/java/technologies/javase/javase-jdk11-downloads.html.
        /// </summary>
        internal static string CTDiagDownloadJava64 {
            get {
                return ResourceManager.GetString("CTDiagDownloadJava64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement du &quot;Serveur de contrôle&quot; en cours.
        /// </summary>
        internal static string CTDiagDownloadTool {
            get {
                return ResourceManager.GetString("CTDiagDownloadTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement du &quot;Serveur de contrôle&quot; en cours.
        /// </summary>
        internal static string CTDiagDownloadTool32 {
            get {
                return ResourceManager.GetString("CTDiagDownloadTool32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement du &quot;Serveur de contrôle&quot; en cours.
        /// </summary>
        internal static string CTDiagDownloadTool64 {
            get {
                return ResourceManager.GetString("CTDiagDownloadTool64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement de la dernière version de l&apos;outil de contrôle en cours.
        /// </summary>
        internal static string CTDiagDownloadUpdate {
            get {
                return ResourceManager.GetString("CTDiagDownloadUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement de la dernière version de l&apos;outil de contrôle en cours.
        /// </summary>
        internal static string CTDiagDownloadUpdate32 {
            get {
                return ResourceManager.GetString("CTDiagDownloadUpdate32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement de la dernière version de l&apos;outil de contrôle en cours.
        /// </summary>
        internal static string CTDiagDownloadUpdate64 {
            get {
                return ResourceManager.GetString("CTDiagDownloadUpdate64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors du téléchargement, le téléchargement a échoué.
        /// </summary>
        internal static string CTDiagFailJava32 {
            get {
                return ResourceManager.GetString("CTDiagFailJava32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors du téléchargement de la machine virtuelle java, le téléchargement a échoué.
        /// </summary>
        internal static string CTDiagFailJava64 {
            get {
                return ResourceManager.GetString("CTDiagFailJava64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le &quot;Serveur de contrôle&quot; doit être mis à jour.
        /// </summary>
        internal static string CTDiagNeedUpdate {
            get {
                return ResourceManager.GetString("CTDiagNeedUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème de diagnostic avec le &quot;Serveur de contrôle&quot;
        ///installez le serveur de contrôle.
        /// </summary>
        internal static string CTDiagNotFound {
            get {
                return ResourceManager.GetString("CTDiagNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème de diagnostic avec le &quot;Serveur de contrôle&quot;
        ///vérifiez que l&apos;outil de contrôle est bien installé ou installez-le.
        ///Tous versions de Windows (32 et 64 bits), le serveur de contrôle s&apos;installe normalement dans &quot;Program Files (X86)&quot;.
        /// </summary>
        internal static string CTDiagNotFound32 {
            get {
                return ResourceManager.GetString("CTDiagNotFound32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème de diagnostic avec le &quot;Serveur de contrôle&quot;
        ///vérifiez que l&apos;outil de contrôle est bien installé ou installez-le.
        ///Pour Windows 64 bits, le serveur de contrôle s&apos;installe normalement dans &quot;Program Files&quot;.
        ///Pour Windows 32 bits, le serveur de contrôle s&apos;installe normalement dans &quot;Program Files (X86)&quot;.
        /// </summary>
        internal static string CTDiagNotFound64 {
            get {
                return ResourceManager.GetString("CTDiagNotFound64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le &quot;Serveur de contrôle&quot; ne peut pas mettre à jour l&apos;outil de contrôle, le fichier CTL n&apos;est pas en écriture.
        /// </summary>
        internal static string CTDiagNotWritable {
            get {
                return ResourceManager.GetString("CTDiagNotWritable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accès lancement de l&apos;outil de contrôle effectué.
        /// </summary>
        internal static string CTDiagOK {
            get {
                return ResourceManager.GetString("CTDiagOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le &quot;Serveur de contrôle&quot; ne fonctionne pas. Installez un &quot;Serveur de contrôle&quot; adapté à votre système d&apos;exploitation Windows 10 en 32 Bits.
        ///https://www.impots.gouv.fr/portail/node/15690.
        /// </summary>
        internal static string CTDiagWrong32 {
            get {
                return ResourceManager.GetString("CTDiagWrong32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le &quot;Serveur de contrôle&quot; ne peut pas démarrer; sur un système Windows 64 bits, le programme de lancement du &quot;Serveur de contrôle&quot; doit être dans &quot;Program Files&quot; pas dans &quot;Program Files (x86)&quot;.
        /// </summary>
        internal static string CTDiagWrong64 {
            get {
                return ResourceManager.GetString("CTDiagWrong64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Cut {
            get {
                object obj = ResourceManager.GetObject("Cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Declare {
            get {
                object obj = ResourceManager.GetObject("Declare", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap DeclareIcon {
            get {
                object obj = ResourceManager.GetObject("DeclareIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap DeclareWelcome {
            get {
                object obj = ResourceManager.GetObject("DeclareWelcome", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déferrer.
        /// </summary>
        internal static string Defer {
            get {
                return ResourceManager.GetString("Defer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enlever de la déferration.
        /// </summary>
        internal static string DelayExclude {
            get {
                return ResourceManager.GetString("DelayExclude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déferrer ce champ.
        /// </summary>
        internal static string DelayInclude {
            get {
                return ResourceManager.GetString("DelayInclude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Êtes-vous sûr de vouloir dupliquer les rubriques (paires champs libellé) sélectionnées ?.
        /// </summary>
        internal static string DeleteSubGroupConfirm {
            get {
                return ResourceManager.GetString("DeleteSubGroupConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ? Sans carte vitale, cela est transparent .
        /// </summary>
        internal static string DisclaimerAED {
            get {
                return ResourceManager.GetString("DisclaimerAED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ? Non applicable aux DADS-U .
        /// </summary>
        internal static string DisclaimerDADSUCTL {
            get {
                return ResourceManager.GetString("DisclaimerDADSUCTL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ? Seul à usage des Services Fiscaux .
        /// </summary>
        internal static string DisclaimerDSN {
            get {
                return ResourceManager.GetString("DisclaimerDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ? Seul à usage de la Poste .
        /// </summary>
        internal static string DisclaimerDSNFPOC {
            get {
                return ResourceManager.GetString("DisclaimerDSNFPOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} ? Avec carte vitale, cela entraînera un rejet .
        /// </summary>
        internal static string DisclaimerDSNval {
            get {
                return ResourceManager.GetString("DisclaimerDSNval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Icon localisée.
        /// </summary>
        internal static System.Drawing.Icon Document {
            get {
                object obj = ResourceManager.GetObject("Document", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Down {
            get {
                object obj = ResourceManager.GetObject("Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap DSN {
            get {
                object obj = ResourceManager.GetObject("DSN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dupliquer au même niveau.
        /// </summary>
        internal static string DuplicateNoCode {
            get {
                return ResourceManager.GetString("DuplicateNoCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dupliquer un libellé champ.
        /// </summary>
        internal static string DuplicateWithCode {
            get {
                return ResourceManager.GetString("DuplicateWithCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée contenant l&apos;adresse e-mail du support.
        /// </summary>
        internal static string PRIVIVANSupportEMail {
            get {
                return ResourceManager.GetString("PRIVIVANSupportEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Editor {
            get {
                object obj = ResourceManager.GetObject("Editor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bonjour,
        ///
        ///Actuellement, j&apos;utilise la norme {2}, voici les erreurs que l&apos;éditeur m&apos;a renvoyée:
        ///
        ///{0}
        ///
        ///et les changements de norme en cours:
        ///
        ///{1}.
        /// </summary>
        internal static string EMailBody {
            get {
                return ResourceManager.GetString("EMailBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreurs de l&apos;éditeur rencontrées.
        /// </summary>
        internal static string EMailSubject {
            get {
                return ResourceManager.GetString("EMailSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;exécuter l&apos;outil de contrôle. Il ne sera pas possible de vérifier votre fichier.
        /// </summary>
        internal static string ErrorControlTool {
            get {
                return ResourceManager.GetString("ErrorControlTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur est survenue lors de l&apos;édition, toutes vos modifications seront perdues. En cas de récurrence, contacter déclaration sociale..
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
        ///   Recherche une chaîne localisée semblable à Des erreurs sont survenues lors de la comparaison des deux normes.
        /// </summary>
        internal static string ErrorsReportInfosChangeNorme {
            get {
                return ResourceManager.GetString("ErrorsReportInfosChangeNorme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des erreurs sont survenues lors de l&apos;export de votre fichier.
        /// </summary>
        internal static string ErrorsReportInfosExport {
            get {
                return ResourceManager.GetString("ErrorsReportInfosExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des erreurs sont survenues lors de l&apos;import de votre fichier.
        /// </summary>
        internal static string ErrorsReportInfosImport {
            get {
                return ResourceManager.GetString("ErrorsReportInfosImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des erreurs sont survenues lors de l&apos;import de vos fichiers.
        /// </summary>
        internal static string ErrorsReportInfosMultiFile {
            get {
                return ResourceManager.GetString("ErrorsReportInfosMultiFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Feuille EXCEL(*.xlsx)|*.xlsx|df.
        /// </summary>
        internal static string ExcelFilter {
            get {
                return ResourceManager.GetString("ExcelFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Excecutables(*.exe)|*.exe.
        /// </summary>
        internal static string ExecutablesFilter {
            get {
                return ResourceManager.GetString("ExecutablesFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier {0} n&apos;existe pas !.
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier {0} n&apos;existe pas dans le dossier des normes !.
        /// </summary>
        internal static string FileNotFoundWithPath {
            get {
                return ResourceManager.GetString("FileNotFoundWithPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie guidée.
        /// </summary>
        internal static string FillGuide {
            get {
                return ResourceManager.GetString("FillGuide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Find {
            get {
                object obj = ResourceManager.GetObject("Find", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche.
        /// </summary>
        internal static string FindTitle {
            get {
                return ResourceManager.GetString("FindTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérification terminée.
        /// </summary>
        internal static string Finished {
            get {
                return ResourceManager.GetString("Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Icon localisée.
        /// </summary>
        internal static System.Drawing.Icon folder {
            get {
                object obj = ResourceManager.GetObject("folder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap FPOCError {
            get {
                object obj = ResourceManager.GetObject("FPOCError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap FPOCInformation {
            get {
                object obj = ResourceManager.GetObject("FPOCInformation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap FPOCWarning {
            get {
                object obj = ResourceManager.GetObject("FPOCWarning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur inconnue.
        /// </summary>
        internal static string GenericErrorTitle {
            get {
                return ResourceManager.GetString("GenericErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page HTML(*.htm;*.html)|*.htm;*.html.
        /// </summary>
        internal static string HTMLFilter {
            get {
                return ResourceManager.GetString("HTMLFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import.
        /// </summary>
        internal static string ImportErrorTitle {
            get {
                return ResourceManager.GetString("ImportErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;état de vos champs différés sera conservé..
        /// </summary>
        internal static string LabelDelayedNotice {
            get {
                return ResourceManager.GetString("LabelDelayedNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement des fichiers.
        /// </summary>
        internal static string LoadingDesc {
            get {
                return ResourceManager.GetString("LoadingDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier<NEWLINE>Chargé avec succès !.
        /// </summary>
        internal static string LoadingFilesOK {
            get {
                return ResourceManager.GetString("LoadingFilesOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap LogoAbout {
            get {
                object obj = ResourceManager.GetObject("LogoAbout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un fichier source et un fichier à modifier sont nécessaires.
        /// </summary>
        internal static string MergeNeed2Files {
            get {
                return ResourceManager.GetString("MergeNeed2Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les fichiers sélectionnés ne peuvent pas être comparés le fichier source doit être une déclaration provenant de la Base de links.
        /// </summary>
        internal static string MergeNotLoaded {
            get {
                return ResourceManager.GetString("MergeNotLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à S&apos;il s&apos;agit d&apos;une anomalie, contactez le support technique PRIVIVAN..
        /// </summary>
        internal static string MergingDelayed {
            get {
                return ResourceManager.GetString("MergingDelayed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez saisir le texte à rechercher puis cliquez sur Valider..
        /// </summary>
        internal static string NeedFindText {
            get {
                return ResourceManager.GetString("NeedFindText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap New {
            get {
                object obj = ResourceManager.GetObject("New", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouveau fichier.
        /// </summary>
        internal static string NewFile {
            get {
                return ResourceManager.GetString("NewFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap NewFileIcon {
            get {
                object obj = ResourceManager.GetObject("NewFileIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap NewFileWelcome {
            get {
                object obj = ResourceManager.GetObject("NewFileWelcome", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre fichier ne sera pas contrôlé, mais pourra être envoyé à PRIVIVAN. N&apos;hésitez pas à nous contacter si la messagerie ne s&apos;ouvre pas..
        /// </summary>
        internal static string NoControlToolError {
            get {
                return ResourceManager.GetString("NoControlToolError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à (Aucune).
        /// </summary>
        internal static string NoNorme {
            get {
                return ResourceManager.GetString("NoNorme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun récapitulatif disponible pour ce noeud..
        /// </summary>
        internal static string NoRecapForThisNode {
            get {
                return ResourceManager.GetString("NoRecapForThisNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des erreurs sont survenues lors du chargement des normes, veuillez consulter le répertoire &quot;Normes&quot; et le journal des événements pour plus de détails..
        /// </summary>
        internal static string NormeLoadingErrorMsg {
            get {
                return ResourceManager.GetString("NormeLoadingErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de chargement des normes..
        /// </summary>
        internal static string NormeLoadingTitle {
            get {
                return ResourceManager.GetString("NormeLoadingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier est un {0}.
        ///Souhaiteriez-vous l&apos;importer en mode {0} ?.
        /// </summary>
        internal static string NormeMismatch {
            get {
                return ResourceManager.GetString("NormeMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;arborescence est vide, il n&apos;y a rien à imprimer..
        /// </summary>
        internal static string NothingToPrint {
            get {
                return ResourceManager.GetString("NothingToPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Open {
            get {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouverture.
        /// </summary>
        internal static string OpenErrorTitle {
            get {
                return ResourceManager.GetString("OpenErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Paste {
            get {
                object obj = ResourceManager.GetObject("Paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Paye {
            get {
                object obj = ResourceManager.GetObject("Paye", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf(*.pdf)|*.pdf|all files(*.*)|*.*.
        /// </summary>
        internal static string PDFFilter {
            get {
                return ResourceManager.GetString("PDFFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez patienter pendant le chargement du ficher.
        /// </summary>
        internal static string PleaseWaitWhileLoading {
            get {
                return ResourceManager.GetString("PleaseWaitWhileLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise en place de l&apos;arborescence.
        /// </summary>
        internal static string PreparingTree {
            get {
                return ResourceManager.GetString("PreparingTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Print {
            get {
                object obj = ResourceManager.GetObject("Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Traitement...
        ///Commentaire: {0}.
        /// </summary>
        internal static string Processing {
            get {
                return ResourceManager.GetString("Processing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nettoyage de l&apos;arborescence.
        /// </summary>
        internal static string ProgressCleanup {
            get {
                return ResourceManager.GetString("ProgressCleanup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin du comptage .
        /// </summary>
        internal static string RecalcEndMessage {
            get {
                return ResourceManager.GetString("RecalcEndMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport d&apos;erreurs - Erreurs détectées au changement de norme.
        /// </summary>
        internal static string ReportFormCaptionChangeNorme {
            get {
                return ResourceManager.GetString("ReportFormCaptionChangeNorme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport d&apos;erreurs - Erreurs détectées à l&apos;export.
        /// </summary>
        internal static string ReportFormCaptionExport {
            get {
                return ResourceManager.GetString("ReportFormCaptionExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport d&apos;erreurs - Erreurs détectées à l&apos;import.
        /// </summary>
        internal static string ReportFormCaptionImport {
            get {
                return ResourceManager.GetString("ReportFormCaptionImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport d&apos;erreurs - Erreurs détectées à l&apos;import.
        /// </summary>
        internal static string ReportFormCaptionMultiFile {
            get {
                return ResourceManager.GetString("ReportFormCaptionMultiFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Required {
            get {
                object obj = ResourceManager.GetObject("Required", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Champ obligatoire.
        /// </summary>
        internal static string RequiredText {
            get {
                return ResourceManager.GetString("RequiredText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format de document pris en charge par tout traitement de texte (*.rtf)|*.rtf|all files(*.*)|*.*.
        /// </summary>
        internal static string RTFFilter {
            get {
                return ResourceManager.GetString("RTFFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez vous sauvegarder vos modifications ?.
        /// </summary>
        internal static string SaveIfNeeded {
            get {
                return ResourceManager.GetString("SaveIfNeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarde.
        /// </summary>
        internal static string SaveTitle {
            get {
                return ResourceManager.GetString("SaveTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Sort {
            get {
                object obj = ResourceManager.GetObject("Sort", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tri en cours.
        /// </summary>
        internal static string SortingTree {
            get {
                return ResourceManager.GetString("SortingTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Norme actuelle.
        /// </summary>
        internal static string StatusBarInfosNorme {
            get {
                return ResourceManager.GetString("StatusBarInfosNorme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des erreurs ont été rencontrées lors de l&apos;opération..
        /// </summary>
        internal static string StatusError {
            get {
                return ResourceManager.GetString("StatusError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement....
        /// </summary>
        internal static string StatusLoading {
            get {
                return ResourceManager.GetString("StatusLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prêt..
        /// </summary>
        internal static string StatusReady {
            get {
                return ResourceManager.GetString("StatusReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des avertissements ont été rencontrés..
        /// </summary>
        internal static string StatusWarning {
            get {
                return ResourceManager.GetString("StatusWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer la rubrique.
        /// </summary>
        internal static string SuppressNoCode {
            get {
                return ResourceManager.GetString("SuppressNoCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer la paire champ libellé.
        /// </summary>
        internal static string SuppressWithCode {
            get {
                return ResourceManager.GetString("SuppressWithCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Énumérateur.
        /// </summary>
        internal static string UnknownHeading {
            get {
                return ResourceManager.GetString("UnknownHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier n&apos;est pas reconnu et ne sera pas chargé.
        ///Il semble {0}.
        /// </summary>
        internal static string UnrecognizedFile {
            get {
                return ResourceManager.GetString("UnrecognizedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource de type System.Drawing.Bitmap localisée.
        /// </summary>
        internal static System.Drawing.Bitmap Up {
            get {
                object obj = ResourceManager.GetObject("Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contactez-nous, protégez vos données .
        /// </summary>
        internal static string WarnEmail {
            get {
                return ResourceManager.GetString("WarnEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune base de données n&apos;a été chargée en mémoire ! Le formulaire ne peut pas se charger.
        /// </summary>
        internal static string WarnNotDB {
            get {
                return ResourceManager.GetString("WarnNotDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des erreurs fatales sont survenues lors du changement de base de calcul..
        /// </summary>
        internal static string WizardFatalErrorOccured {
            get {
                return ResourceManager.GetString("WizardFatalErrorOccured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Progression du processus de fusion.
        /// </summary>
        internal static string WizardMainProgressBarText {
            get {
                return ResourceManager.GetString("WizardMainProgressBarText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous pouvez fusionner une à une les déclarations d&apos;un even..
        /// </summary>
        internal static string WizardMultiWelcomeDescription {
            get {
                return ResourceManager.GetString("WizardMultiWelcomeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bienvenue dans l&apos;assistant de fusion de déclarations(s) d&apos;un événement..
        /// </summary>
        internal static string WizardMultiWelcomeTitle {
            get {
                return ResourceManager.GetString("WizardMultiWelcomeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les modifications de norme se sont bien déroulées mais aucune déclaration n&apos;a été ouverte..
        /// </summary>
        internal static string WizardOpenWithoutFile {
            get {
                return ResourceManager.GetString("WizardOpenWithoutFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des avertissements sont survenus lors du changement de base de calcul..
        /// </summary>
        internal static string WizardWarningsOccured {
            get {
                return ResourceManager.GetString("WizardWarningsOccured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chaîne inconnue {0}.
        /// </summary>
        internal static string WriteLines {
            get {
                return ResourceManager.GetString("WriteLines", resourceCulture);
            }
        }
    }
}
