using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Tools;

namespace SOLROBEX.Database.Find
{
    /// <summary>
    /// Recherche en tâche de fond, après une position, du prochain sous-groupe (code ou libellé)
    /// ou de la prochaine rubrique (code, description ou valeur) qui contient le texte, dans
    /// l'ordre de la déclaration ; arrivée à la fin, elle reprend une fois au début.
    /// </summary>
    public class FindEngine
    {
        public delegate void FindEndAction(FindEngine engine, Position findResult, IProgression progress);

        private readonly Position start;

        public FindEngine(Fichier fichier, Position start, string text)
        {
            Fichier = fichier;
            this.start = start;
            Text = text;
        }

        /// <summary>
        /// Appelé sur le fil de la recherche avec la position trouvée, ou null.
        /// </summary>
        public FindEndAction OnFindEnd { get; set; }

        public Fichier Fichier { get; private set; }

        public string Text { get; private set; }

        public void StartNext(IProgression progress)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                Position found = FindNext();
                if (OnFindEnd != null)
                    OnFindEnd(this, found, progress);
            });
        }

        private Position FindNext()
        {
            List<Position> positions = new List<Position>();
            foreach (SousGroupe root in SousGroupe.InNormeOrder(Fichier.SafeSousGroupes, Fichier.Structure.SousGroupes))
            {
                foreach (SousGroupe sg in root.InDeclarationOrder)
                {
                    positions.Add(new Position(sg));
                    foreach (Rubrique rub in sg.RubriquesInNormeOrder)
                        positions.Add(new Position(rub));
                }
            }
            int from = positions.FindIndex(p => p.Equals(start));
            // Une rubrique vide (hors du fichier) : la recherche part de son sous-groupe.
            if (from < 0)
                from = positions.FindIndex(p => p.Rubrique == null && p.SousGroupe == start.SousGroupe);
            for (int i = 1; i <= positions.Count; i++)
            {
                Position p = positions[(from + i) % positions.Count];
                if (p.Rubrique == null ? Matches(p.SousGroupe.Code, p.SousGroupe.DisplayString)
                    : Matches(p.Rubrique.Code, p.Rubrique.Structure.Description, p.Rubrique.Value))
                    return p;
            }
            return null;
        }

        private bool Matches(params string[] texts)
        {
            foreach (string t in texts)
            {
                if (t != null && CultureInfo.CurrentCulture.CompareInfo.IndexOf(t, Text, CompareOptions.IgnoreCase) >= 0)
                    return true;
            }
            return false;
        }
    }
}
