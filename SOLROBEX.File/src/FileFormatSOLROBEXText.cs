using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Tools;

namespace SOLROBEX.File
{
    /// <summary>
    /// Classe permettant de lire ou d'écrire un fichier de Format TXT
    /// </summary>
    public class FileFormatSOLROBEXText: FileFormatBase
    {
        /// <summary>
        /// Initializes a new instance of the FileFormatSOLROBEXText class.
        /// </summary>
        public FileFormatSOLROBEXText(Norme.Generator generator)
        {
        }

        /// <summary>
        /// Rempli par l'export, s'il est donné : la rubrique de chaque ligne écrite (numérotées depuis 1).
        /// </summary>
        public Dictionary<int, SOLROBEX.Database.Rubrique> LineToRub { get; set; }

        /// <summary>
        /// Export pour l'outil de contrôle (pas une déclaration) ; le fichier écrit est le même.
        /// </summary>
        public bool ExportAsDemo { get; set; }

        #region Load

        protected override SOLROBEX.Database.Fichier ProcessImport(string filePath)
        {
            // Rafraichir la progression
            RefreshProgression(Properties.Resources.ImportLines, -1);
            StreamReader sr = null;
            try
            {
                // Créer le fichier vide
                SOLROBEX.Database.Fichier databaseFile = SOLROBEX.Database.Fichier.CreateEmpty(Norme);
                SOLROBEX.Database.SousGroupe parent = null;
                SOLROBEX.Database.Rubrique currentRubrique = null;
                
                /* Ouvrir le fichier */
                sr = new StreamReader(filePath, Encoding.GetEncoding("ISO-8859-1"));
                int nb = 0;
                // Boucle sur toutes les lignes
                while (true)
                {
                    string line = sr.ReadLine();
                    if (line == null)
                    {
                        break;
                    }
                    nb++;
                    // Eviter d'utiliser les lignes vides
                    if (!string.IsNullOrEmpty(line))
                    {
                        // Récupèrer le contenu de la rubrique
                        string[] args = line.Split(new char[] { ',' }, 2);
                        string backValue;
                        // Si le parent est valide
                        if (parent != null && Norme.Norme.GetRubrique(args[0]) != null)
                        {
                            // currentRubrique is non-null here because parent is only set in the
                            // same pass that creates a rubrique, or on an unknown first line where
                            // parent stays null.
                            backValue = currentRubrique.Code;
                            // Remonter chaque groupe tant que le code n'est pas supérieur à la dernière rubrique
                            while (parent != null && string.Compare(args[0], backValue) <= 0)
                            {
                                // On monte vers le parent
                                parent = parent.Parent;
                                // Récupérer la derniere rubrique du parent
                                if (parent != null && parent.Rubriques != null && parent.Rubriques.Count > 0)
                                {
                                    backValue = parent.Rubriques[parent.Rubriques.Count - 1].Code;
                                }
                                else
                                {
                                    backValue = string.Empty;
                                }
                            }
                        }

                        // Récupèrer la définition de la rubrique
                        Norme.SousGroupe structure;
                        Norme.Rubrique rubrique;
                        if (!Norme.Norme.GetRubrique(args[0], out structure, out rubrique))
                        {
                            // Déclencher l'erreur
                            Error err = new Error();
                            err.Type = Error.ErrorType.Warning;
                            err.Title = string.Format(Properties.Resources.ShowRubrique, args[0]);
                            err.Message = string.Format(Properties.Resources.ErrorUnknownRubrique, args[0]);
                            Errors.Add(err);
                            // Unknown codes are reported as warnings and skipped; parent and
                            // currentRubrique keep their previous values so the hierarchy
                            // continues from the last known rubrique.
                            continue;
                        }

                        // Tant que la structure de la rubrique n'est pas dans le parent
                        while (parent != null && (parent.Structure != structure && !parent.Structure.ContainsSousGroupeRecurse(structure)))
                        {
                            // On monte vers le parent
                            parent = parent.Parent;
                        }
                        // Si la structure de la rubrique n'a pu être déterminée
                        if (parent == null)
                        {
                            // Récupèrer la norme parente
                            foreach (Norme.RootNode node in Norme.Norme.References.RootNodes)
                            {
                                // Récupèrer le groupe racine
                                Norme.SousGroupe racine = Norme.Norme.GetSousGroupe(node.Code);
                                // Si le groupe racine contient ou est la structure demandée
                                if (racine != null && (racine == structure || racine.ContainsSousGroupeRecurse(structure)))
                                {
                                    // Créer le groupe racine
                                    parent = SOLROBEX.Database.SousGroupe.Create(databaseFile, racine, false);
                                    // Ajouter le groupe racine au fichier
                                    databaseFile.SousGroupes.Add(parent);
                                    // Quitter la boucle
                                    break;
                                }
                            }
                        }
                        // Si le groupe n'est pas celui attendu
                        if (parent.Structure != structure)
                        {
                            // Créer les groupes
                            Norme.SousGroupe curSousGroupe = null;
                            IEnumerable<Norme.SousGroupe> etapes = null;
                            parent.Structure.GetSousGroupe(structure.Code, out etapes, out curSousGroupe);

                            // etapes lists the intermediate structures from parent down to the
                            // target; the parent itself is removed so it is not duplicated, and
                            // the target is appended last so every level is created in order.
                            List<Norme.SousGroupe> steps = new List<SOLROBEX.Norme.SousGroupe>(etapes);
                            steps.Remove(parent.Structure);
                            steps.Add(curSousGroupe);
                            foreach (Norme.SousGroupe step in steps)
                            {
                                // Créer le sousgroupe
                                SOLROBEX.Database.SousGroupe newSousGroupe = SOLROBEX.Database.SousGroupe.Create(parent, step, false);
                                // Si le parent n'a pas de souggroupes, lui fournir
                                if (parent.SousGroupes == null)
                                {
                                    parent.SousGroupes = new List<SOLROBEX.Database.SousGroupe>();
                                }
                                // Ajouter le sousgroupe
                                parent.SousGroupes.Add(newSousGroupe);
                                // Définir le nouveau parent
                                parent = newSousGroupe;
                            }
                        }

                        // Créer la rubrique
                        currentRubrique = SOLROBEX.Database.Rubrique.Create(parent, rubrique);
                        if (parent.Rubriques == null)
                        {
                            parent.Rubriques = new List<SOLROBEX.Database.Rubrique>();
                        }
                        parent.Rubriques.Add(currentRubrique);

                        // Construire les règles de la rubrique
                        SOLROBEX.Norme.ProcessRules rules = new SOLROBEX.Norme.ProcessRules(currentRubrique.Structure.GetExistence(currentRubrique.Context));
                        rules.Nature = rubrique.Nature;
                        rules.Constraint = currentRubrique.Constraint;
                        rules.Length = currentRubrique.Length;
                        rules.Rules = currentRubrique.Rules;
                        // The value is the rest of the line after the first comma with surrounding
                        // single quotes removed; a line without a comma gives an empty value.
                        rules.SourceValue = args.Length > 1 ? args[1].Trim(new char[] { '\'' }) : string.Empty;
                        // Récupèrer la valeur issue du processeur de règles de la rubrique
                        string value = rules.ProcessValueReverse();
                        switch (rubrique.Nature)
                        {
                            case SOLROBEX.Norme.NatureType.Time:
                            case SOLROBEX.Norme.NatureType.FixedCodeList:
                            case SOLROBEX.Norme.NatureType.Alphanumerique:
                                {
                                    currentRubrique.Value = value;
                                    break;
                                }
                            case SOLROBEX.Norme.NatureType.Date:
                                {
                                    string Format = currentRubrique.Constraint.FormatDate;
                                    DateTime date = new DateTime();
                                    if (DateTime.TryParseExact(value, Format, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AssumeLocal | DateTimeStyles.AllowInnerWhite | DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite, out date))
                                    {
                                        // When the format has no year, the parsed date falls in
                                        // some default year; shifting by the difference puts it in
                                        // the standard's year, e.g. "0315" with Annee 2012 gives
                                        // 15 March 2012.
                                        if (!Format.Contains("yy"))
                                        {
                                            date = date.AddYears(Norme.Norme.Annee - date.Year);
                                        }
                                        currentRubrique.TypedValue = date;
                                    }
                                    else
                                    {
                                        // An unparsable date is kept as an empty value rather than
                                        // failing the import.
                                        currentRubrique.Value = string.Empty;
                                    }
                                    break;
                                }
                            case SOLROBEX.Norme.NatureType.Integer:
                            case SOLROBEX.Norme.NatureType.Decimal:
                                {
                                    decimal d = 0;
                                    // Spaces are dropped and both '.' and ',' become the current
                                    // culture's decimal separator, so "1 234.56" and "1234,56"
                                    // both parse under French or English settings; thousands
                                    // separators other than spaces are therefore read as decimals.
                                    if (decimal.TryParse(value.Replace(" ", string.Empty).Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out d))
                                    {
                                        currentRubrique.TypedValue = d;
                                    }
                                    else
                                    {
                                        currentRubrique.Value = string.Empty;
                                    }
                                    break;
                                }
                        }
                    }
                }
                return databaseFile;
            }
            catch (FileNotFoundException ex)
            {
                Error err = new Error();
                err.Type = Error.ErrorType.Fatal;
                err.Title = Properties.Resources.LoadErrorTitle;
                err.Message = string.Format("{0} ({1}).", Properties.Resources.FileNotFound, ex.Message);
                Errors.Add(err);
                return null;
            }
            catch (DirectoryNotFoundException ex)
            {
                Error err = new Error();
                err.Type = Error.ErrorType.Fatal;
                err.Title = Properties.Resources.LoadErrorTitle;
                err.Message = string.Format("{0} ({1}).", Properties.Resources.FileNotFound, ex.Message);
                Errors.Add(err);
                return null;
            }
            catch (IOException ex)
            {
                Error err = new Error();
                err.Type = Error.ErrorType.Fatal;
                err.Title = Properties.Resources.LoadErrorTitle;
                err.Message = string.Format("{0} ({1}).", Properties.Resources.FileReadError, ex.Message);
                Errors.Add(err);
                return null;
            }
            finally
            {
                // The reader is closed on every path, an exception included.
                if (sr != null)
                    sr.Close();
            }
        }
        #endregion

        #region Save

        protected override bool ProcessExport(string filePath)
        {
            // Rafraichir la progression
            if (Progress != null)
            {
                Progress.RefreshProgression(Properties.Resources.WriteLines, 0);
            }
            try
            {
                // false overwrites any existing file instead of appending.
                using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.GetEncoding("ISO-8859-1")))
                {
                    // Ecrire le fichier
                    Database.WriteFileTXT(sw, Progress, WriteDelayed, LineToRub);
                }
                // Any exception outside the IO family propagates to the caller instead of being
                // reported through Errors.
                return true;
            }
            catch (FileNotFoundException ex)
            {
                Error err = new Error();
                err.Type = Error.ErrorType.Fatal;
                err.Title = Properties.Resources.WriteErrorTitle;
                err.Message = string.Format("{0} ({1}).", Properties.Resources.FileNotFound, ex.Message);
                Errors.Add(err);
                return false;
            }
            catch (DirectoryNotFoundException ex)
            {
                Error err = new Error();
                err.Type = Error.ErrorType.Fatal;
                err.Title = Properties.Resources.WriteErrorTitle;
                err.Message = string.Format("{0} ({1}).", Properties.Resources.FileNotFound, ex.Message);
                Errors.Add(err);
                return false;
            }
            catch (IOException ex)
            {
                Error err = new Error();
                err.Type = Error.ErrorType.Fatal;
                err.Title = Properties.Resources.WriteErrorTitle;
                err.Message = string.Format("{0} ({1}).", Properties.Resources.FileReadError, ex.Message);
                Errors.Add(err);
                return false;
            }
        }
        #endregion
    }
}
