/*
 * Finds norme XML files anywhere under a folder, loads each one into a NormeFile and keeps them in
 * one list that the other members read. DetectNormes fills that list and only appends to it, so
 * calling it twice adds the same files again. The other properties rebuild their result from the
 * list on every read: the non-obsolete subset, all control tools, and the combined file-dialog
 * filters. GetNormeFile looks up one entry by name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using SOLROBEX.Norme.ControlTools;
using Tools;

namespace SOLROBEX.Norme.File
{
    [Serializable]
    public class NormeFileCollection
    {
        public const string NormeFileExtension = ".xml";


        public void DetectNormes(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] subFiles = null;
            // Any failure while listing the files, such as a missing folder, is rethrown as a
            // NormeException that names the path.
            try
            {
                subFiles = dir.GetFiles('*' + NormeFileExtension, SearchOption.AllDirectories);
            }
            catch (Exception)
            {
                throw new NormeException(String.Format(Properties.Resources.NoNorme, path));
            }
            foreach (FileInfo fi in subFiles)
            {
                // IO, invalid-operation and XML errors skip only the current file, so one bad file
                // does not stop the scan. Other exceptions propagate to the caller.
                try
                {


                    Norme norme = Norme.Deserialize(fi.FullName);
                    // When Deserialize returns null, the file is ignored without any error.
                    if (norme != null)
                    {
                        NormeFile file = new NormeFile();
                        file.Attach(norme, fi.FullName, default(NormeFile.LoadFlags));
                        normes.Add(file);

                    }


                }
                catch (IOException)
                {

                }
                catch (InvalidOperationException)
                {

                }
                catch (System.Xml.XmlException)
                {
                    continue;
                }
            }
        }

        #region groups


        public ICollection<NormeFile> Normes
        {
            get { return normes; }
        }

        /// <summary>
        /// Collection des normes qui ne sont pas obsolètes pour la création
        /// </summary>
        public ICollection<NormeFile> ValidNormes
        {
            get
            {
                // A new Collection is built on every read, so changes made to the returned
                // collection do not affect normes.
                Collection<NormeFile> validNormes = new Collection<NormeFile>();
                foreach (NormeFile normeFile in normes)
                {
                    if (!normeFile.IsObsoleteForNewFile)
                        validNormes.Add(normeFile);
                }
                return validNormes;
            }
        }

        public ControlToolsCollection ControlTools
        {
            get
            {
                ControlToolsCollection controlTools = new ControlToolsCollection();
                foreach (NormeFile norme in normes)
                {
                    // Normes without control tools are skipped, and the tools of the others are
                    // added in load order.
                    if (norme.Norme.ControlTools != null)
                    {
                        foreach (ControlToolDescription ctrlTool in norme.Norme.ControlTools)
                        {
                            controlTools.Add(ctrlTool);
                        }
                    }
                }
                return controlTools;
            }
        }

        public FileFilter GeneratedFileDialogFilter
        {
            get
            {
                FileFilter gff = new FileFilter();
                foreach (NormeFile nf in Normes)
                    gff.Add(nf.GeneratedFileDialogFilter);
                return gff;
            }
        }

        /// <summary>
        /// Formats de toutes les normes : fichiers générés et bases de travail.
        /// </summary>
        public FileFilter FileDialogFilter
        {
            get
            {
                // Starts from the filter that GeneratedFileDialogFilter has just created for this
                // call, then adds the database filters to it.
                FileFilter ff = GeneratedFileDialogFilter;
                ff.Add(DatabaseFileDialogFilter);
                return ff;
            }
        }

        public FileFilter DatabaseFileDialogFilter
        {
            get
            {
                FileFilter dff = new FileFilter();
                foreach (NormeFile nf in Normes)
                    dff.Add(nf.DatabaseFileDialogFilter);
                return dff;
            }
        }



        public NormeFile GetNormeFile(string nom)
        {
            // Scans the list and compares Nom with == for an exact, case-sensitive match. The
            // first match wins, and null means no norme has that name.
            foreach (NormeFile nf in normes)
            {
                if (nf.Nom == nom)
                    return nf;
            }

            return null;
        }


        #endregion

        /// <summary>
        /// This list is filled only by DetectNormes. Normes returns this same instance, so callers
        /// can change its contents.
        /// </summary>
        private Collection<NormeFile> normes = new Collection<NormeFile>();
    }
}
