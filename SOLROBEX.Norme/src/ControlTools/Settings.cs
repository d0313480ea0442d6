using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SOLROBEX.Norme.ControlTools
{
    /// <summary>
    /// Réglages de l'utilisateur pour un outil de contrôle : chemin de l'exécutable (vide pour le
    /// chemin par défaut) et activation.
    /// </summary>
    [Serializable]
    public class Settings
    {
        public Settings()
        {
            this.Enabled = true;
        }

        /// <summary>
        /// Identifiant de l'outil dans la norme.
        /// </summary>
        public string ID { get; set; }

        public string Path { get; set; }

        public bool Enabled { get; set; }

        public Settings Clone()
        {
            return (Settings)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Les réglages de tous les outils, tels que les paramètres utilisateur les conservent.
    /// </summary>
    [Serializable]
    public class SettingsCollection : List<Settings>
    {
    }

    /// <summary>
    /// Outils de contrôle de plusieurs normes. Ses réglages s'écrivent dans les descriptions
    /// elles-mêmes, partagées avec les normes chargées.
    /// </summary>
    public class ControlToolsCollection : Collection<ControlToolDescription>
    {
        public SettingsCollection Settings
        {
            get
            {
                SettingsCollection result = new SettingsCollection();
                foreach (ControlToolDescription tool in this)
                {
                    Settings s = tool.Settings.Clone();
                    s.ID = tool.ID;
                    result.Add(s);
                }
                return result;
            }
            set
            {
                foreach (ControlToolDescription tool in this)
                {
                    foreach (Settings s in value)
                    {
                        if (string.Equals(s.ID, tool.ID, StringComparison.InvariantCultureIgnoreCase))
                            tool.Settings = s.Clone();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Les outils de contrôle de la norme qui s'appliquent au message d'un fichier.
    /// </summary>
    public class ControlToolDescriptionsSelected : Collection<ControlToolDescription>
    {
        public ControlToolDescriptionsSelected(IEnumerable<ControlToolDescription> tools, string message)
        {
            if (tools == null)
                return;
            foreach (ControlToolDescription tool in tools)
            {
                if (tool.MatchMessage(message))
                    Add(tool);
            }
        }

        /// <summary>
        /// Vrai si au moins un des outils est installé.
        /// </summary>
        public bool IsFound
        {
            get
            {
                foreach (ControlToolDescription tool in this)
                {
                    if (tool.IsFound)
                        return true;
                }
                return false;
            }
        }
    }
}
