using System.Collections.Generic;
using System.Threading;
using SOLROBEX.Norme.File;
using Tools;

namespace SOLROBEX.Database.Merger
{
    /// <summary>
    /// Fusionne en tâche de fond des fichiers d'une même norme en un nouveau fichier, selon le
    /// MergeAction des rubriques de la norme ; les valeurs écartées sont signalées dans le
    /// résultat.
    /// </summary>
    public class Merger
    {
        public delegate void MergeEnd(Fichier db, Merger merger, IProgression progress);

        /// <summary>
        /// Fin de la fusion, appelée sur son fil ; le fichier est null si une source n'est pas de
        /// la norme.
        /// </summary>
        public event MergeEnd OnMergeEnd;

        private readonly NormeFile normeFile;
        private readonly List<Fichier> sources = new List<Fichier>();

        public Merger(NormeFile normeFile)
        {
            this.normeFile = normeFile;
        }

        public IProgression Progress { get; set; }

        public void Add(Fichier fichier)
        {
            sources.Add(fichier);
        }

        public void Start()
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                Fichier result = sources.TrueForAll(f => f.Norme == normeFile.Nom) ? Fichier.CreateEmpty(normeFile) : null;
                for (int i = 0; result != null && i < sources.Count; i++)
                {
                    foreach (SousGroupe sg in sources[i].SafeSousGroupes)
                        sg.MergeTo(result, null);
                    if (Progress != null)
                        Progress.RefreshProgression(null, (i + 1) * 100 / sources.Count);
                }
                if (OnMergeEnd != null)
                    OnMergeEnd(result, this, Progress);
            });
        }
    }
}
