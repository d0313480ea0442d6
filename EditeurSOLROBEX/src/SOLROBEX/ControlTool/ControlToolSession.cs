using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using SOLROBEX.Database;
using SOLROBEX.Database.Errors;
using SOLROBEX.Norme;
using SOLROBEX.Norme.File;
using Anomalie = SOLROBEX.Norme.ControlToolCSV.Anomalie;
using Resources = EditeurSOLROBEX.Properties.Resources;
using Rubrique = SOLROBEX.Database.Rubrique;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.ControlTool
{
    /// <summary>
    /// Un passage d'un outil de contrôle sur le fichier exporté : ses anomalies deviennent des
    /// erreurs du fichier.
    /// </summary>
    public class ControlToolSession
    {
        public delegate void ControlToolEnd(ControlToolSession handler, Fichier db, bool cancel, ControlToolsErrors errors);

        /// <summary>
        /// Levé depuis le fil de la session, annulé si l'outil est introuvable ou a échoué.
        /// </summary>
        public event ControlToolEnd OnControlToolEnd;

        private Fichier _db;

        private ControlToolSession()
        {
        }

        public Tools.IProgression Progress { get; set; }

        public int Niveau { get; private set; }

        /// <summary>
        /// La version, la licence, la clé web, la gamme et l'identifiant de base identifient le
        /// poste auprès des outils en ligne, qui ne passent pas par une session.
        /// </summary>
        public static ControlToolSession Alloc(Fichier db, NormeFile norme, string productVersion, string licence, string webKey, string salesRange, Guid dbid, int niveau)
        {
            return new ControlToolSession { _db = db, Niveau = niveau };
        }

        public void BackgroundRun(ControlToolInfoStorage toolInfo)
        {
            Thread thread = new Thread(delegate() { Run(toolInfo); });
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run(ControlToolInfoStorage toolInfo)
        {
            ControlToolDescription tool = toolInfo.Description;
            ControlToolsErrors errors = null;
            string bilanDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            if (!tool.IsFound)
                Refresh(Resources.ControlToolNotFound, -1);
            else
            {
                // Un dossier par session : deux outils sur le même fichier écriraient le même bilan.
                Directory.CreateDirectory(bilanDir);
                Refresh(tool.Description, 0);
                string bilan = Path.Combine(bilanDir, Path.GetFileNameWithoutExtension(toolInfo.Sourcepath) + "_bilan.csv");
                ControlToolCSV report = null;
                try
                {
                    if (tool.Run(toolInfo.Sourcepath, bilanDir) && System.IO.File.Exists(bilan))
                        report = new ControlToolCSV(bilan);
                }
                // Un bilan illisible n'est pas un bilan sans anomalie : l'outil a échoué.
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
                if (report != null)
                {
                    errors = new ControlToolsErrors();
                    foreach (Anomalie anomalie in report.Anomalies)
                        errors.Add(ToError(anomalie, tool, toolInfo.LineToRub));
                    Refresh(null, 100);
                }
                else
                    Refresh(Resources.ErrorControlTool, -1);
                Directory.Delete(bilanDir, true);
            }

            if (OnControlToolEnd != null)
                OnControlToolEnd(this, _db, errors == null, errors);
        }

        private void Refresh(string message, int value)
        {
            if (Progress != null)
                Progress.RefreshProgression(message, value);
        }

        /// <summary>
        /// L'anomalie va à la rubrique de sa ligne, sinon à la première rubrique ou au premier
        /// sous-groupe de ses codes, sinon au premier sous-groupe du fichier.
        /// </summary>
        private ControlToolError ToError(Anomalie anomalie, ControlToolDescription tool, Dictionary<int, Rubrique> lineToRub)
        {
            Rubrique rub = null;
            SousGroupe sg = null;
            int line;
            if (lineToRub != null && int.TryParse(anomalie['F'], out line) && lineToRub.TryGetValue(line, out rub))
                sg = rub.Parent;

            foreach (string code in anomalie.HeadingCodes)
            {
                foreach (SousGroupe candidate in _db.AllSousGroupes)
                {
                    if (sg != null)
                        break;
                    rub = candidate.GetRubrique(code);
                    if (rub != null || candidate.Code == code)
                        sg = candidate;
                }
            }

            MessageType type = MessageType.Error;
            if (anomalie.Level == Anomalie.LevelType.Warning)
                type = MessageType.Warning;
            else if (anomalie.Level == Anomalie.LevelType.Information)
                type = MessageType.Information;

            return new ControlToolError
            {
                SousGroupe = sg ?? _db.SousGroupes[0],
                Rubrique = rub,
                Type = type,
                Tool = tool.Description,
                Message = anomalie.Message,
                Periode = anomalie.DatesPeriode
            };
        }
    }
}
