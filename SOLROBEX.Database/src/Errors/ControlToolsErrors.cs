using System.Collections.Generic;

namespace SOLROBEX.Database.Errors
{
    /// <summary>
    /// Une anomalie d'un outil de contrôle, rapportée au sous-groupe (et à la rubrique) visés.
    /// </summary>
    public class ControlToolError
    {
        public SousGroupe SousGroupe { get; set; }

        public Rubrique Rubrique { get; set; }

        public MessageType Type { get; set; }

        public string Tool { get; set; }

        public string Message { get; set; }

        public string Periode { get; set; }

        public int Niveau { get; set; }
    }

    /// <summary>
    /// Les anomalies des outils de contrôle d'un lancement, réunies sans doublon.
    /// </summary>
    public class ControlToolsErrors : List<ControlToolError>
    {
        /// <summary>
        /// Ajoute les anomalies d'un outil (d'un niveau donné) qui ne sont pas déjà là.
        /// </summary>
        public void MergeErrors(ControlToolsErrors errors, int niveau)
        {
            if (errors == null)
                return;
            foreach (ControlToolError err in errors)
            {
                if (!Exists(e => e.SousGroupe == err.SousGroupe && e.Rubrique == err.Rubrique && e.Message == err.Message))
                {
                    err.Niveau = niveau;
                    Add(err);
                }
            }
        }

        public bool HasErrors
        {
            get { return Count > 0; }
        }
    }
}
