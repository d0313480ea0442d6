using System;
using System.Collections.ObjectModel;

namespace EditeurSOLROBEX.WizardNewFile
{
    class WizardNewMergeSources : Collection<WizardNewMergeSource>
    {
        /// <summary>
        /// Teste si la Source fait déjà partie de la collection
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public bool Exists(WizardNewMergeSource source)
        {
            foreach (WizardNewMergeSource s in this)
                if (s.Equals(source))
                    return true;

            return false;
        }

        /// <summary>
        /// Valide la collection
        /// </summary>
        public bool IsValid
        {
            get
            {
                // An empty collection is invalid, so a merge cannot start without at least one
                // source.
                if (this.Count == 0)
                    return false;

                foreach (WizardNewMergeSource s in this)
                    if (!s.IsValid)
                        return false;

                return true;
            }
        }

        /// <summary>
        /// Get the Norme, if all source have the same norme.
        /// </summary>
        public String Norme
        {
            get
            {
                String norme = null;

                // Returns null as soon as one source has no standard or two sources differ; a
                // single source gives its own standard, an empty collection gives null.
                foreach (WizardNewMergeSource s in this)
                {
                    String snorme = s.Norme;

                    if (String.IsNullOrEmpty(snorme))
                        return null;

                    if (String.IsNullOrEmpty(norme))
                        norme = snorme;
                    else
                        if (norme != snorme)
                            return null;
                }

                return norme;
            }
        }
    }
}
