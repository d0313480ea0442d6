using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using SOLROBEX.Database.Errors;
using SOLROBEX.Database.Properties;
using SOLROBEX.Norme;
using SOLROBEX.Norme.ControlTools;
using SOLROBEX.Norme.File;
using Tools;

namespace SOLROBEX.Database
{
    /// <summary>
    /// Un fichier de déclaration en mémoire : l'arbre des sous-groupes d'une norme, avec ses
    /// rubriques. Il se calcule (rubriques calculées, contrôle interne) au premier plan ou en
    /// tâche de fond, et tient la liste de ses erreurs.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = Fichier.XmlNamespace)]
    [XmlRoot("Fichier", Namespace = Fichier.XmlNamespace, IsNullable = false)]
    public partial class Fichier
    {
        public const string XmlNamespace = "http://tempuri.org/SOLROBEXDatabase.xsd";

        /// <summary>
        /// Extension des bases de travail, quelle que soit la norme.
        /// </summary>
        public const string Extension = "sdb";

        public enum DirtyStatus { None, Dirty }

        public delegate void CleanupEndAction(Fichier db);

        public delegate void SousGroupeAction(SousGroupe sg);

        /// <summary>
        /// Fin d'un calcul de fond lancé par StartCleanup (appelé sur le fil du calcul).
        /// </summary>
        public event CleanupEndAction CleanupEnd;

        public event SousGroupeAction SousGroupeAdded;

        public event SousGroupeAction SousGroupeDeleted;

        /// <summary>
        /// Une modification des données (saisie, ajout, suppression, déplacement, différé).
        /// </summary>
        public event EventHandler Edited;

        private readonly BindingListErrors errors = new BindingListErrors();
        private readonly object calculation = new object();
        private Dictionary<SousGroupe, Context> sealedContexts;
        private int lastID;
        private int changes;

        public Fichier()
        {
            SousGroupes = new List<SousGroupe>();
            Dirty = DirtyStatus.Dirty;
        }

        /// <summary>
        /// Nom de la norme du fichier.
        /// </summary>
        public string Norme { get; set; }

        [XmlAttribute]
        public string LastDeclarePath { get; set; }

        [XmlElement("SousGroupe")]
        public List<SousGroupe> SousGroupes { get; set; }

        [XmlIgnore]
        public NormeFile NormeFile { get; private set; }

        [XmlIgnore]
        public SOLROBEX.Norme.Norme Structure
        {
            get { return NormeFile.Norme; }
        }

        [XmlIgnore]
        public BindingListErrors Errors
        {
            get { return errors; }
        }

        [XmlIgnore]
        public DirtyStatus Dirty { get; private set; }

        /// <summary>
        /// Avancement du calcul de fond en cours, 0 sans calcul.
        /// </summary>
        [XmlIgnore]
        public int CleanupPercentage { get; private set; }

        #region Création

        public static Fichier CreateEmpty(NormeFile normeFile)
        {
            Fichier fichier = new Fichier();
            fichier.Norme = normeFile.Nom;
            fichier.NormeFile = normeFile;
            return fichier;
        }

        /// <summary>
        /// Nouveau fichier : les sous-groupes racine et leurs sous-groupes obligatoires, la rubrique
        /// de la norme renseignée, puis les valeurs données (code de rubrique, valeur).
        /// </summary>
        public static Fichier Create(NormeFile normeFile, Dictionary<string, object> values)
        {
            Fichier fichier = CreateEmpty(normeFile);
            foreach (RootNode node in normeFile.Norme.References.RootNodes)
            {
                SOLROBEX.Norme.SousGroupe structure = normeFile.Norme.GetSousGroupe(node.Code);
                if (structure != null)
                    fichier.SousGroupes.Add(SousGroupe.Create(fichier, structure, true));
            }
            fichier.SetValue(normeFile.Norme.References.RubriqueNorme, normeFile.Nom);
            if (values != null)
            {
                foreach (KeyValuePair<string, object> value in values)
                    fichier.SetValue(value.Key, value.Value);
            }
            return fichier;
        }

        /// <summary>
        /// Relie un fichier lu (XML) à sa norme ; ce qui n'y a pas de place est signalé et écarté.
        /// </summary>
        public void Attach(NormeFile normeFile, ErrorCollection errs)
        {
            NormeFile = normeFile;
            Norme = normeFile.Nom;
            foreach (SousGroupe sg in new List<SousGroupe>(SousGroupes))
            {
                SOLROBEX.Norme.SousGroupe structure = normeFile.Norme.GetSousGroupe(sg.Code);
                if (structure == null)
                {
                    SousGroupes.Remove(sg);
                    errs.Add(SousGroupe.UnknownCode(sg.Code));
                }
                else
                    sg.Bind(this, null, structure, errs);
            }
        }

        /// <summary>
        /// Donne une valeur à la rubrique de ce code dans le premier sous-groupe qui la porte.
        /// </summary>
        private void SetValue(string code, object value)
        {
            if (string.IsNullOrEmpty(code))
                return;
            foreach (SousGroupe sg in AllSousGroupes)
            {
                SOLROBEX.Norme.Rubrique structure = sg.Structure.GetRubrique(code);
                if (structure != null)
                {
                    sg.GetOrCreateRubrique(structure).TypedValue = value;
                    return;
                }
            }
        }

        internal string NewID()
        {
            return (++lastID).ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region Parcours

        /// <summary>
        /// Tous les sous-groupes, en profondeur d'abord.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<SousGroupe> AllSousGroupes
        {
            get
            {
                foreach (SousGroupe sg in SafeSousGroupes)
                {
                    foreach (SousGroupe child in sg.SelfAndDescendants)
                        yield return child;
                }
            }
        }

        [XmlIgnore]
        public IEnumerable<SousGroupe> SafeSousGroupes
        {
            get { return new List<SousGroupe>(SousGroupes); }
        }

        public IEnumerable<SousGroupe> GetSousGroupes(string code)
        {
            List<SousGroupe> result = new List<SousGroupe>();
            foreach (SousGroupe sg in AllSousGroupes)
            {
                if (sg.Code == code)
                    result.Add(sg);
            }
            return result;
        }

        /// <summary>
        /// Nombre des rubriques des structures de tous les sous-groupes.
        /// </summary>
        [XmlIgnore]
        public int TotalRubricCount
        {
            get
            {
                int count = 0;
                foreach (SousGroupe sg in AllSousGroupes)
                    count += sg.Structure.Rubriques == null ? 0 : sg.Structure.Rubriques.Length;
                return count;
            }
        }

        /// <summary>
        /// Valeur de la rubrique du type de message (l'envoi).
        /// </summary>
        [XmlIgnore]
        public string Message
        {
            get { return Context.GetValue(Structure.References.RubriqueMessage); }
        }

        /// <summary>
        /// Contexte commun au fichier : les valeurs des rubriques des sous-groupes racine.
        /// </summary>
        [XmlIgnore]
        public Context Context
        {
            get
            {
                Context context = new Context();
                foreach (SousGroupe sg in SafeSousGroupes)
                {
                    if (sg.Rubriques != null)
                    {
                        foreach (Rubrique rub in sg.Rubriques)
                            context.SetKey(rub.Code, rub.Value);
                    }
                }
                return context;
            }
        }

        internal Context GetSealedContext(SousGroupe sg)
        {
            Context context = null;
            Dictionary<SousGroupe, Context> cache = sealedContexts;
            if (cache != null)
                cache.TryGetValue(sg, out context);
            return context;
        }

        internal void KeepSealedContext(SousGroupe sg, Context context)
        {
            Dictionary<SousGroupe, Context> cache = sealedContexts;
            if (cache != null)
                cache[sg] = context;
        }

        internal void Seal(bool sealing)
        {
            sealedContexts = sealing ? new Dictionary<SousGroupe, Context>() : null;
        }

        #endregion

        #region Norme

        [XmlIgnore]
        public ControlToolDescriptionsSelected ControlToolDescriptionsSelected
        {
            get { return new ControlToolDescriptionsSelected(Structure.ControlTools, Message); }
        }

        /// <summary>
        /// Le site de déclaration du message du fichier, sinon celui du message par défaut.
        /// </summary>
        [XmlIgnore]
        public DeclarationSite DeclarationSite
        {
            get
            {
                DeclarationSite byDefault = null;
                if (Structure.DeclarationSites != null)
                {
                    foreach (DeclarationSite site in Structure.DeclarationSites)
                    {
                        if (!site.IsForDefaultMessage && site.MatchMessage(Message))
                            return site;
                        if (byDefault == null && site.IsForDefaultMessage)
                            byDefault = site;
                    }
                }
                return byDefault;
            }
        }

        [XmlIgnore]
        public string DefaultDatabaseFileName
        {
            get
            {
                string extension = Structure.DatabaseExtension == null ? Extension : Structure.DatabaseExtension.Value;
                return Structure.Nom + "." + extension;
            }
        }

        [XmlIgnore]
        public FileFilter DatabaseFileFilter
        {
            get
            {
                FileFilter filter = NormeFile.DatabaseFileDialogFilter;
                filter.Add(FileFilter);
                return filter;
            }
        }

        public static FileFilter FileFilter
        {
            get
            {
                FileFilter filter = new FileFilter();
                filter.Add(Resources.DatabaseFilter, Extension);
                return filter;
            }
        }

        #endregion

        #region Messages enregistrés

        [XmlIgnore]
        public bool HasCRM
        {
            get { return CRMs.GetEnumerator().MoveNext(); }
        }

        /// <summary>
        /// Les outils des comptes rendus (CRM) enregistrés dans le fichier.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<string> CRMs
        {
            get
            {
                List<string> tools = new List<string>();
                foreach (SousGroupe sg in AllSousGroupes)
                {
                    if (sg.Messages == null)
                        continue;
                    foreach (Message m in sg.Messages)
                    {
                        if (m.Source == MessageSource.CRM && !tools.Contains(m.Tool ?? string.Empty))
                            tools.Add(m.Tool ?? string.Empty);
                    }
                }
                return tools;
            }
        }

        #endregion

        #region Déclaration

        /// <summary>
        /// Tire au hasard la référence de la déclaration.
        /// </summary>
        public void GenerateRandomReference()
        {
            SetValue(Structure.References.RubriqueReference, new Random().Next(10000000, 99999999).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Ecrit le fichier déclaratif : une ligne CODE,'VALEUR' par rubrique renseignée, dans l'ordre
        /// de l'arbre et de la norme. Les sous-groupes différés ne sont écrits qu'avec writeDelayed.
        /// lineToRub reçoit, s'il est donné, la rubrique de chaque ligne (numérotées depuis 1).
        /// </summary>
        public void WriteFileTXT(StreamWriter sw, IProgression progress, bool writeDelayed, Dictionary<int, Rubrique> lineToRub = null)
        {
            int total = Math.Max(1, TotalRubricCount);
            int done = 0;
            int line = 0;
            foreach (SousGroupe sg in SousGroupe.InNormeOrder(SousGroupes, Structure.SousGroupes))
            {
                foreach (SousGroupe current in sg.InDeclarationOrder)
                {
                    if (current.IsDelayed && !writeDelayed)
                        continue;
                    foreach (Rubrique rub in current.RubriquesInNormeOrder)
                    {
                        string value = rub.DeclaredValue;
                        if (string.IsNullOrEmpty(value))
                            continue;
                        sw.WriteLine(string.Format("{0},'{1}'", rub.Code, value));
                        line++;
                        if (lineToRub != null)
                            lineToRub[line] = rub;
                    }
                    done += current.Structure.Rubriques == null ? 0 : current.Structure.Rubriques.Length;
                    if (progress != null)
                        progress.RefreshProgression(null, Math.Min(100, done * 100 / total));
                }
            }
        }

        #endregion

        #region Calcul

        internal void OnEdited()
        {
            Interlocked.Increment(ref changes);
            Dirty = DirtyStatus.Dirty;
            if (Edited != null)
                Edited(this, EventArgs.Empty);
        }

        internal void OnSousGroupeAdded(SousGroupe sg)
        {
            OnEdited();
            if (SousGroupeAdded != null)
            {
                foreach (SousGroupe added in sg.SelfAndDescendants)
                    SousGroupeAdded(added);
            }
        }

        internal void OnSousGroupeDeleted(SousGroupe sg)
        {
            OnEdited();
            foreach (SousGroupe deleted in sg.SelfAndDescendants)
            {
                errors.Delete(deleted);
                if (deleted.Rubriques != null)
                {
                    foreach (Rubrique rub in deleted.Rubriques)
                        errors.Delete(rub);
                }
            }
            if (SousGroupeDeleted != null)
                SousGroupeDeleted(sg);
        }

        /// <summary>
        /// Oublie les données calculées : le fichier sera recalculé.
        /// </summary>
        public void SetDirty()
        {
            OnEdited();
        }

        /// <summary>
        /// Calcule le fichier maintenant.
        /// </summary>
        public void Calculate()
        {
            Run();
        }

        /// <summary>
        /// Calcule le fichier en tâche de fond ; CleanupEnd est appelé à la fin.
        /// </summary>
        public void StartCleanup()
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    Run();
                }
                catch (InvalidOperationException)
                {
                    // Le fichier a changé pendant le calcul : il reste à recalculer.
                }
                CleanupPercentage = 0;
                if (CleanupEnd != null)
                    CleanupEnd(this);
            });
        }

        /// <summary>
        /// Rubriques calculées, état différé, puis contrôle interne de chaque sous-groupe. Le
        /// fichier n'est plus à calculer que si rien ne l'a modifié entre-temps.
        /// </summary>
        private void Run()
        {
            lock (calculation)
            {
                int start = changes;
                NormeFile.PrepareAssembly();
                List<SousGroupe> all = new List<SousGroupe>(AllSousGroupes);
                for (int i = 0; i < all.Count; i++)
                {
                    all[i].UpdateDelayed();
                    all[i].ComputeRubriques();
                }
                for (int i = 0; i < all.Count; i++)
                {
                    all[i].Check();
                    CleanupPercentage = 1 + i * 99 / Math.Max(1, all.Count);
                }
                if (start == changes)
                    Dirty = DirtyStatus.None;
                CleanupPercentage = 0;
            }
        }

        #endregion
    }
}
