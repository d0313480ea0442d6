using System;

namespace SOLROBEX.Norme.ModeleStimul
{
	/// <summary>
	/// Ce type représente un thème
	/// </summary>
	public class ThemeStimul : NodeStimul, IEquatable<ThemeStimul>
	{
		/// <summary>
		/// Constructeur d'initialisation
		/// </summary>
		/// <param name="id">Identifiant</param>
		/// <param name="path">Chemin</param>
		public ThemeStimul(string id, string path)
			: base(id, path)
		{
		}

		/// <summary>
		/// Implementaiton IEquatable.
		/// Test d'equalité délégué au noeud de base
		/// </summary>
		/// <param name="other">l'objet à comparer</param>
		/// <returns>résultat du test</returns>
		public bool Equals(ThemeStimul other)
		{
			// Equality is decided entirely by the NodeStimul base; this type adds no fields of its
			// own, so two themes match exactly when their underlying nodes match.
			return base.Equals(other);
		}
	}
}
