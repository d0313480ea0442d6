using System;
using System.IO;
using System.Threading;
using SOLROBEX.Database;
using SOLROBEX.Norme.File;
using Tools;

namespace SOLROBEX.File
{
    /// <summary>
    /// Classe mère des formats de fichier : import en tâche de fond, export synchrone.
    /// </summary>
    public abstract class FileFormatBase
    {
        public enum ProcessType { Import }

        /// <summary>
        /// Fin d'un import, appelée sur le fil de l'import (la fenêtre s'y remet elle-même).
        /// isNative vaut vrai pour la base de travail (FileFormatDB) ; file est null après une erreur fatale.
        /// </summary>
        public delegate void ProcessEnd(ProcessType type, string pathname, bool isNative, Fichier file, ErrorCollection errors, IProgression progress);

        public event ProcessEnd OnProcessEnd;

        private readonly ErrorCollection errors = new ErrorCollection();

        public NormeFile Norme { get; set; }

        public Fichier Database { get; set; }

        public IProgression Progress { get; set; }

        public ErrorCollection Errors
        {
            get { return errors; }
        }

        /// <summary>
        /// Paramètres de l'appelant, gardés pour la fin de l'import.
        /// </summary>
        public object CallbackParams { get; set; }

        /// <summary>
        /// Vrai pour écrire aussi les sous-groupes différés (sauvegarde de la base de travail).
        /// </summary>
        protected bool WriteDelayed { get; private set; }

        /// <summary>
        /// Le format d'export d'un générateur de la norme (null pour un format sans classe).
        /// </summary>
        public static FileFormatBase Alloc(SOLROBEX.Norme.Generator generator)
        {
            return generator.Format == SOLROBEX.Norme.GeneratorFormat.SOLROBEX_Text ? new FileFormatSOLROBEXText(generator) : null;
        }

        /// <summary>
        /// Ecrit Database dans path. writeDelayed : tout écrire, sous-groupes différés compris (la sauvegarde
        /// native), sinon ce qui se déclare maintenant. Avec logPath, ajoute au journal le bilan et les erreurs.
        /// </summary>
        public bool Export(string path, string logPath, bool writeDelayed)
        {
            WriteDelayed = writeDelayed;
            bool done;
            try
            {
                done = ProcessExport(path) && !Errors.IsFatal;
            }
            catch (Exception ex)
            {
                AddError(Error.ErrorType.Fatal, Properties.Resources.WriteErrorTitle, ex);
                done = false;
            }
            if (logPath != null)
            {
                try
                {
                    using (StreamWriter log = new StreamWriter(logPath, true))
                    {
                        log.WriteLine(done ? Properties.Resources.LogExportDone : Properties.Resources.LogExportFailed, DateTime.Now, path, Norme.Nom);
                        foreach (Error err in Errors)
                            log.WriteLine("\t{0} : {1}", err.Title, err.Message);
                    }
                }
                catch (Exception ex)
                {
                    AddError(Error.ErrorType.Warning, Properties.Resources.WriteErrorTitle, ex);
                }
            }
            return done;
        }

        /// <summary>
        /// Lit path sur un autre fil ; OnProcessEnd est appelé à la fin, sur ce fil.
        /// </summary>
        public void StartImport(string path)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                Fichier file = null;
                try
                {
                    file = ProcessImport(path);
                }
                catch (Exception ex)
                {
                    AddError(Error.ErrorType.Fatal, Properties.Resources.LoadErrorTitle, ex);
                }
                if (OnProcessEnd != null)
                    OnProcessEnd(ProcessType.Import, path, this is FileFormatDB, file, Errors, Progress);
            });
        }

        protected abstract Fichier ProcessImport(string filePath);

        protected abstract bool ProcessExport(string filePath);

        protected void RefreshProgression(string message, int value)
        {
            if (Progress != null)
                Progress.RefreshProgression(message, value);
        }

        private void AddError(Error.ErrorType type, string title, Exception ex)
        {
            Error err = new Error();
            err.Type = type;
            err.Title = title;
            err.Message = string.Format("{0} ({1}).", ex is FileNotFoundException || ex is DirectoryNotFoundException ? Properties.Resources.FileNotFound : Properties.Resources.FileReadError, ex.Message);
            Errors.Add(err);
        }
    }
}
