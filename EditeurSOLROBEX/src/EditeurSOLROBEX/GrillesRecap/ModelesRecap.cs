/*
 * Holds the recap models of one sub-group. Load wraps each entry of the sub-group's ModelesRecap
 * in a ModeleRecap, and enumeration returns them in that order.
 */
using System.Collections.Generic;
using SOLROBEX.Norme;

namespace EditeurSOLROBEX.GrillesRecap
{
	/// <summary>
	/// Liste des Modèles pour une grille donnée
	/// </summary>
	internal class ModelesRecap : IEnumerable<ModeleRecap>
	{
        List<ModeleRecap> Modeles;
        
		public ModelesRecap()
		{
            Modeles = new List<ModeleRecap>();

		}

        public void ClearModeles()
        {
            Modeles.Clear();
        }

        /// <summary>
        /// Load appends without clearing, so calling it twice duplicates the entries unless
        /// ClearModeles runs first. A null ModelesRecap list leaves the collection unchanged.
        /// </summary>
        public void Load(SousGroupe NormeSousGroupes)
		{
			if (NormeSousGroupes.ModelesRecap == null)
				return;

			foreach (var modele in NormeSousGroupes.ModelesRecap)
			{
				Modeles.Add(new ModeleRecap(modele));
			}
		}

		#region IEnumerable<ModeleRecap> Members

		public IEnumerator<ModeleRecap> GetEnumerator()
		{
			return Modeles.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return Modeles.GetEnumerator();
		}

		#endregion

	}
}
