using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SOLROBEX.Norme.ModeleStimul
{
	/// <summary>
	/// Modèle d'état rangé près de la norme : le fichier du modèle (.mrt) et sa description
	/// (ModeleStimulProp, dans le .xml du même nom)
	/// </summary>
	public class ModeleStimul : NodeStimul
	{
		public ModeleStimul(string id, string path, ModeleStimulProp prop)
			: base(id, path)
		{
			this.Prop = prop;
		}

		public ModeleStimulProp Prop { get; private set; }

		/// <summary>
		/// Vrai si le modèle vaut pour ce message : absent de NotFor et, si OnlyFor est donné, présent dedans
		/// </summary>
		public bool MatchMessage(string message)
		{
			return (Prop.NotFor == null || Array.IndexOf(Prop.NotFor, message) < 0)
				&& (Prop.OnlyFor == null || Prop.OnlyFor.Length == 0 || Array.IndexOf(Prop.OnlyFor, message) >= 0);
		}

		/// <summary>
		/// Les modèles du dossier du fichier de norme, par position ; un modèle sans description est ignoré
		/// </summary>
		public static List<ModeleStimul> Load(string normePath)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ModeleStimulProp));
			List<ModeleStimul> modeles = new List<ModeleStimul>();
			foreach (string path in Directory.GetFiles(System.IO.Path.GetDirectoryName(normePath), "*.mrt"))
			{
				string propPath = System.IO.Path.ChangeExtension(path, "xml");
				if (!System.IO.File.Exists(propPath))
					continue;
				using (StreamReader reader = new StreamReader(propPath))
					modeles.Add(new ModeleStimul(System.IO.Path.GetFileNameWithoutExtension(path), path, (ModeleStimulProp)serializer.Deserialize(reader)));
			}
			modeles.Sort((a, b) => a.Prop.position.CompareTo(b.Prop.position));
			return modeles;
		}
	}
}
