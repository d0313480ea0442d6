/*
 * Resolves where a norm's technical document and online fill guide are, and opens them through the
 * system shell. The constructor fixes the document target once: a value containing "://" is kept
 * as an address, and any other value is joined to the folder of the norm file. The fill guide
 * template is read from the norm on each access, and a code is put into it before opening.
 * Per-code checks also require that the code names a sous-groupe or rubrique of the norm.
 */
using System;
using System.Diagnostics;
using SOLROBEX.Norme.File;

namespace SOLROBEX.Norme.Documentation
{
    /// <summary>
    /// Cahier technique et guide de remplissage d'une norme chargée, ouverts par le système.
    /// </summary>
    public class DocumentationIndex
    {
        private readonly Norme norme;
        private readonly string cahier;

        /// <summary>
        /// The document target stays null when the norm has no documentation or an empty Cahier.
        /// For example, Cahier "doc\cahier.pdf" with a norm file at "C:\normes\n.xml" gives
        /// "C:\normes\doc\cahier.pdf".
        /// </summary>
        public DocumentationIndex(NormeFile normeFile)
        {
            norme = normeFile.Norme;
            if (norme.Documentation != null && !string.IsNullOrEmpty(norme.Documentation.Cahier))
                cahier = IsUrl(norme.Documentation.Cahier) ? norme.Documentation.Cahier
                    : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(normeFile.Path), norme.Documentation.Cahier);
        }

        private string FillGuide
        {
            get { return norme.Documentation == null ? null : norme.Documentation.FillGuide; }
        }

        /// <summary>
        /// Vrai si la norme nomme un cahier technique qui existe.
        /// </summary>
        public bool HasCahier()
        {
            // The file's existence is checked again on every call, so a deleted file turns this
            // false. An address is accepted without being checked.
            return cahier != null && (IsUrl(cahier) || System.IO.File.Exists(cahier));
        }

        public bool HasCahier(string code)
        {
            return HasCahier() && IsNormeCode(code);
        }

        public bool HasFillGuide(string code)
        {
            return !string.IsNullOrEmpty(FillGuide) && IsNormeCode(code);
        }

        public void ShowCahier()
        {
            if (HasCahier())
                Open(cahier);
        }

        /// <summary>
        /// Ouvre l'accueil du guide de remplissage.
        /// </summary>
        public void ShowFillGuide()
        {
            // An empty code fills {0} with nothing, which leaves the template's base address.
            ShowFillGuide(string.Empty);
        }

        internal void ShowFillGuide(string code)
        {
            if (!string.IsNullOrEmpty(FillGuide))
                Open(string.Format(FillGuide, code));
        }

        private bool IsNormeCode(string code)
        {
            // Walks every sous-groupe of the norm, so the cost grows with its size.
            return norme.GetSousGroupe(code) != null || norme.GetRubrique(code) != null;
        }

        private static void Open(string target)
        {
            Process.Start(Tools.ShellOpen.Prepare(new ProcessStartInfo(target)));
        }

        private static bool IsUrl(string path)
        {
            return path.Contains("://");
        }
    }
}
