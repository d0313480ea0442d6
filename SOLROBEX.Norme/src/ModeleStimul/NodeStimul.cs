using System;

namespace SOLROBEX.Norme.ModeleStimul
{
	/// <summary>
	/// Noeud de l'arborescence des modèles d'états : un identifiant et son chemin
	/// </summary>
	public class NodeStimul : IEquatable<NodeStimul>
	{
		public NodeStimul(string id, string path)
		{
			this.ID = id;
			this.Path = path;
		}

		public string ID { get; private set; }

		public string Path { get; private set; }

		public bool Equals(NodeStimul other)
		{
			return other != null && string.Equals(this.ID, other.ID, StringComparison.InvariantCultureIgnoreCase);
		}
	}
}
