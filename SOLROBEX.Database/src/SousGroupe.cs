/*
 * Represents one occurrence of a norme sous-groupe in a fichier, with its rubriques, child
 * occurrences and recorded messages. Occurrences come from Create, from Bind after XML reading, or
 * from CloneFor when copying. Every one of these paths goes through Attach, which sets the back
 * links, a new ID and the applied delayed state. Editing changes the sibling lists and reports to
 * the Fichier through OnSousGroupeAdded, OnSousGroupeDeleted or OnChanged. Check stores its
 * findings in two private fields, and PublishErrors merges them with the recorded messages into
 * the Errors lists the Fichier refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using SOLROBEX.Database.Errors;
using SOLROBEX.Database.Properties;
using SOLROBEX.Norme;
using Tools;

namespace SOLROBEX.Database
{
    /// <summary>
    /// Une occurrence d'un sous-groupe de la norme dans un fichier : ses rubriques renseignées,
    /// ses sous-groupes et ses messages enregistrés. Seul, il passe par XmlSerializer
    /// (presse-papiers) ; il se relie ensuite à sa structure par son code.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = Fichier.XmlNamespace)]
    [XmlRoot("SousGroupe", Namespace = Fichier.XmlNamespace, IsNullable = false)]
    public partial class SousGroupe : INotifyPropertyChanged, IContextProvider, IComparable<SousGroupe>
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Latest Check results for the sous-groupe itself. They are kept so PublishErrors can
        /// rebuild Errors when only the messages change.
        /// </summary>
        private List<ErrorBase> checkErrors = new List<ErrorBase>();
        /// <summary>
        /// Latest per-rubrique Check results, keyed by rubrique instance. A rubrique object
        /// replaced later no longer matches its key.
        /// </summary>
        private Dictionary<Rubrique, List<ErrorBase>> rubriqueCheckErrors = new Dictionary<Rubrique, List<ErrorBase>>();

        [XmlAttribute]
        public string Code { get; set; }

        /// <summary>
        /// Différé demandé par l'utilisateur ; IsDelayed en est l'état appliqué par le calcul.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool Delayed { get; set; }

        /// <summary>
        /// Holds rubriques read from XML or that received a non-empty value; an empty rubrique from
        /// GetOrCreateRubrique is absent until then. May be null.
        /// </summary>
        [XmlElement("Rubrique")]
        public List<Rubrique> Rubriques { get; set; }

        /// <summary>
        /// May be null. ChildList creates it on demand, and SafeSousGroupes returns a copy of it.
        /// </summary>
        [XmlElement("SousGroupe")]
        public List<SousGroupe> SousGroupes { get; set; }

        /// <summary>
        /// Serialized with the occurrence. KeepControlToolErrors replaces the ControlTool entries,
        /// and MergeTo adds merge conflict warnings.
        /// </summary>
        [XmlElement("Message")]
        public List<Message> Messages { get; set; }

        /// <summary>
        /// Each Attach draws a new ID from the fichier, so a clone or a rebound occurrence gets a
        /// new one. Null without a fichier.
        /// </summary>
        [XmlIgnore]
        public string ID { get; private set; }

        [XmlIgnore]
        public SousGroupe Parent { get; private set; }

        [XmlIgnore]
        public Fichier Fichier { get; private set; }

        [XmlIgnore]
        public SOLROBEX.Norme.SousGroupe Structure { get; private set; }

        /// <summary>
        /// Différé, lui ou un parent, tel que l'a appliqué le dernier calcul.
        /// </summary>
        [XmlIgnore]
        public bool IsDelayed { get; private set; }

        /// <summary>
        /// Set by PublishErrors, and null until it first runs.
        /// </summary>
        [XmlIgnore]
        public IList<ErrorBase> Errors { get; private set; }

        #region Création

        public static SousGroupe Create(Fichier fichier, SOLROBEX.Norme.SousGroupe structure, bool createMandatory)
        {
            return Create(fichier, null, structure, createMandatory);
        }

        public static SousGroupe Create(SousGroupe parent, SOLROBEX.Norme.SousGroupe structure, bool createMandatory)
        {
            return Create(parent.Fichier, parent, structure, createMandatory);
        }

        /// <summary>
        /// With createMandatory, each child structure gets as many children as its MinCount in this
        /// occurrence's context, recursively; MinCount 2 gives two children, each with its own
        /// mandatory descendants. The result is not added to any list or announced; callers do
        /// that.
        /// </summary>
        private static SousGroupe Create(Fichier fichier, SousGroupe parent, SOLROBEX.Norme.SousGroupe structure, bool createMandatory)
        {
            SousGroupe sg = new SousGroupe();
            sg.Code = structure.Code;
            sg.Attach(fichier, parent, structure);
            if (createMandatory && structure.SousGroupes != null)
            {
                foreach (SOLROBEX.Norme.SousGroupe child in structure.SousGroupes)
                {
                    // The context comes from the new sg, which has no rubriques yet, so only
                    // inherited keys can affect MinCount.
                    for (int i = child.GetCardinalite(sg.GetContext(FilterInsideStrategy.Undefined)).MinCount; i > 0; i--)
                        sg.ChildList.Add(Create(fichier, sg, child, true));
                }
            }
            return sg;
        }

        /// <summary>
        /// Every creation path passes through here. IsDelayed reads the parent's applied state, so
        /// a parent must be attached before its children, and Bind and CloneFor keep that order.
        /// </summary>
        private void Attach(Fichier fichier, SousGroupe parent, SOLROBEX.Norme.SousGroupe structure)
        {
            Fichier = fichier;
            Parent = parent;
            Structure = structure;
            ID = fichier == null ? null : fichier.NewID();
            IsDelayed = Delayed || (parent != null && parent.IsDelayed);
        }

        /// <summary>
        /// Relie un sous-groupe lu à sa structure, avec ses rubriques et ses enfants ; les codes
        /// inconnus de la structure sont signalés et écartés.
        /// </summary>
        internal void Bind(Fichier fichier, SousGroupe parent, SOLROBEX.Norme.SousGroupe structure, ErrorCollection errs)
        {
            Attach(fichier, parent, structure);
            if (Rubriques != null)
            {
                // Iterates over a copy, because unknown codes are removed from Rubriques inside
                // the loop.
                foreach (Rubrique rub in new List<Rubrique>(Rubriques))
                {
                    SOLROBEX.Norme.Rubrique rubStructure = structure.GetRubrique(rub.Code);
                    if (rubStructure == null)
                    {
                        Rubriques.Remove(rub);
                        errs.Add(UnknownCode(rub.Code));
                    }
                    else
                        rub.Bind(this, rubStructure);
                }
            }
            if (SousGroupes != null)
            {
                // Iterates over a copy for the same reason. GetNormeEnfant needs the Structure
                // that Attach set above.
                foreach (SousGroupe child in new List<SousGroupe>(SousGroupes))
                {
                    SOLROBEX.Norme.SousGroupe childStructure = GetNormeEnfant(child.Code);
                    if (childStructure == null)
                    {
                        SousGroupes.Remove(child);
                        errs.Add(UnknownCode(child.Code));
                    }
                    else
                        child.Bind(fichier, this, childStructure, errs);
                }
            }
        }

        /// <summary>
        /// Builds a warning titled with the code, used when reading or copying meets a code the
        /// structure does not allow.
        /// </summary>
        internal static Error UnknownCode(string code)
        {
            Error err = new Error();
            err.Type = Error.ErrorType.Warning;
            err.Title = code;
            err.Message = string.Format(Resources.UnknownCode, code);
            return err;
        }

        /// <summary>
        /// La structure enfant de ce code, ou null.
        /// </summary>
        public SOLROBEX.Norme.SousGroupe GetNormeEnfant(string code)
        {
            // Linear search through the norme children by code; the first match wins.
            if (Structure.SousGroupes != null)
            {
                foreach (SOLROBEX.Norme.SousGroupe child in Structure.SousGroupes)
                {
                    if (child.Code == code)
                        return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates SousGroupes on first use, so code that adds children need not test for null.
        /// </summary>
        private List<SousGroupe> ChildList
        {
            get
            {
                if (SousGroupes == null)
                    SousGroupes = new List<SousGroupe>();
                return SousGroupes;
            }
        }

        private List<SousGroupe> Siblings
        {
            // The list this occurrence belongs to: the fichier's root list at top level, otherwise
            // the parent's children. A root occurrence therefore needs a Fichier.
            get { return Parent == null ? Fichier.SousGroupes : Parent.ChildList; }
        }

        public Rubrique GetRubrique(string code)
        {
            // Only rubriques already in the list are found, so an empty rubrique from
            // GetOrCreateRubrique is not.
            if (Rubriques != null)
            {
                foreach (Rubrique rub in Rubriques)
                {
                    if (rub.Code == code)
                        return rub;
                }
            }
            return null;
        }

        /// <summary>
        /// La rubrique de cette structure, ou une rubrique vide qui rejoint le sous-groupe quand
        /// elle reçoit une valeur.
        /// </summary>
        public Rubrique GetOrCreateRubrique(SOLROBEX.Norme.Rubrique structure)
        {
            // An empty rubrique from Rubrique.Create is not in Rubriques, so two calls without an
            // assignment in between return two distinct objects.
            return GetRubrique(structure.Code) ?? Rubrique.Create(this, structure);
        }

        internal void AddRubrique(Rubrique rub)
        {
            if (Rubriques == null)
                Rubriques = new List<Rubrique>();
            // Contains compares instances, so adding the same object twice changes nothing.
            if (!Rubriques.Contains(rub))
            {
                // Une rubrique vide qui reçoit une valeur prend la place de celle du même code que
                // le calcul a créée entre-temps.
                Rubriques.RemoveAll(r => r.Code == rub.Code);
                Rubriques.Add(rub);
            }
        }

        #endregion

        #region Affichage et parcours

        [XmlIgnore]
        public IEnumerable<SousGroupe> SafeSousGroupes
        {
            // Returns a copy, so callers may add, delete or move children while iterating.
            get { return SousGroupes == null ? new List<SousGroupe>() : new List<SousGroupe>(SousGroupes); }
        }

        internal IEnumerable<SousGroupe> SelfAndDescendants
        {
            get
            {
                // Pre-order walk in list order that includes delayed occurrences; callers filter
                // them out.
                yield return this;
                foreach (SousGroupe child in SafeSousGroupes)
                {
                    foreach (SousGroupe sg in child.SelfAndDescendants)
                        yield return sg;
                }
            }
        }

        /// <summary>
        /// Ce sous-groupe puis ses descendants, les enfants rangés dans l'ordre de la norme.
        /// </summary>
        internal IEnumerable<SousGroupe> InDeclarationOrder
        {
            get
            {
                yield return this;
                // Children are grouped by norme order, and a child whose Structure is not among
                // Structure.SousGroupes is left out.
                foreach (SousGroupe child in InNormeOrder(SafeSousGroupes, Structure.SousGroupes))
                {
                    foreach (SousGroupe sg in child.InDeclarationOrder)
                        yield return sg;
                }
            }
        }

        /// <summary>
        /// Orders occurrences by the position of their structure in order, keeping list order
        /// within one structure. With order [A, B] and list [b1, a1, b2], the result is [a1, b1,
        /// b2]. A null order yields an empty result.
        /// </summary>
        internal static IEnumerable<SousGroupe> InNormeOrder(IEnumerable<SousGroupe> list, SOLROBEX.Norme.SousGroupe[] order)
        {
            List<SousGroupe> result = new List<SousGroupe>();
            if (order != null)
            {
                foreach (SOLROBEX.Norme.SousGroupe structure in order)
                {
                    foreach (SousGroupe sg in list)
                    {
                        if (sg.Structure == structure)
                            result.Add(sg);
                    }
                }
            }
            return result;
        }

        internal IEnumerable<Rubrique> RubriquesInNormeOrder
        {
            get
            {
                // Yields only filled rubriques, in the order of Structure.Rubriques; rubriques
                // whose code is not in the structure are skipped.
                if (Structure.Rubriques != null)
                {
                    foreach (SOLROBEX.Norme.Rubrique structure in Structure.Rubriques)
                    {
                        Rubrique rub = GetRubrique(structure.Code);
                        if (rub != null)
                            yield return rub;
                    }
                }
            }
        }

        /// <summary>
        /// Libellé de l'occurrence : le DisplayName de la structure où {CODE} prend la valeur de
        /// la rubrique CODE, ou DisplayNameWhenEmpty.
        /// </summary>
        [XmlIgnore]
        public string DisplayString
        {
            get
            {
                string text = string.Empty;
                if (!string.IsNullOrEmpty(Structure.DisplayName))
                {
                    bool filled = false;
                    // Each {CODE} becomes that rubrique's value or nothing. With DisplayName "{A}
                    // - {B}" and only B set to "x", the trimmed result is "- x". With neither
                    // filled, filled stays false and DisplayNameWhenEmpty is used.
                    text = Regex.Replace(Structure.DisplayName, @"\{([^}]*)\}", delegate (Match m)
                    {
                        Rubrique rub = GetRubrique(m.Groups[1].Value);
                        filled |= rub != null && !string.IsNullOrEmpty(rub.Value);
                        return rub == null ? string.Empty : rub.Value;
                    }).Trim();
                    if (!filled)
                        text = string.Empty;
                }
                return string.IsNullOrEmpty(text) ? Structure.DisplayNameWhenEmpty : text;
            }
        }

        /// <summary>
        /// Chemin du sous-groupe dans l'arbre, de la racine à lui.
        /// </summary>
        [XmlIgnore]
        public string Location
        {
            // Built recursively from the root, one DisplayString per level joined by " / ".
            get { return Parent == null ? DisplayString : Parent.Location + " / " + DisplayString; }
        }

        [XmlIgnore]
        public string CompareCode
        {
            get { return Structure.CompareCode; }
        }

        /// <summary>
        /// Entre occurrences d'un même parent, l'ordre de la liste.
        /// </summary>
        public int CompareTo(SousGroupe other)
        {
            // Occurrences with different parents, or without a fichier, compare as equal.
            // Otherwise their positions in the sibling list decide.
            if (other == null || other.Parent != Parent || Fichier == null)
                return 0;
            return Siblings.IndexOf(this).CompareTo(Siblings.IndexOf(other));
        }

        public bool IsChildOf(SousGroupe sg)
        {
            // Starts at this, so an occurrence counts as a child of itself.
            for (SousGroupe p = this; p != null; p = p.Parent)
            {
                if (p == sg)
                    return true;
            }
            return false;
        }

        public Context GetContext(FilterInsideStrategy strategy)
        {
            // When the fichier holds a sealed context for this occurrence, it is returned as is
            // and nothing is rebuilt.
            Context context = Fichier == null ? null : Fichier.GetSealedContext(this);
            if (context != null)
                return context;
            // Otherwise the context is built from this occurrence's rubrique values. It is
            // completed with the parent's context, or with the fichier's at top level, so keys set
            // closer to this occurrence are applied first. The strategy argument is only passed on
            // to the parent call.
            context = new Context();
            if (Rubriques != null)
            {
                foreach (Rubrique rub in Rubriques.ToArray())
                    context.SetKey(rub.Code, rub.Value);
            }
            if (Parent != null)
                context.CompleteWith(Parent.GetContext(strategy));
            else if (Fichier != null)
                context.CompleteWith(Fichier.Context);
            // The new context is handed to the fichier to keep. Whether it is returned later
            // depends on Fichier.GetSealedContext.
            if (Fichier != null)
                Fichier.KeepSealedContext(this, context);
            return context;
        }

        public void AddRubriquesToListRecursive(List<BindableRubrique> list)
        {
            // Flattens the filled rubriques depth-first in norme order, the same order as
            // InDeclarationOrder.
            foreach (Rubrique rub in RubriquesInNormeOrder)
                list.Add(new BindableRubrique(rub));
            foreach (SousGroupe child in InNormeOrder(SafeSousGroupes, Structure.SousGroupes))
                child.AddRubriquesToListRecursive(list);
        }

        internal void OnChanged(string property)
        {
            // Marks the fichier as edited before raising PropertyChanged on this occurrence.
            if (Fichier != null)
                Fichier.OnEdited();
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion

        #region Edition

        /// <summary>
        /// Delayed children count too, unlike the cardinality count in Check.
        /// </summary>
        private int CountChildren(string code)
        {
            int count = 0;
            foreach (SousGroupe sg in SafeSousGroupes)
            {
                if (sg.Code == code)
                    count++;
            }
            return count;
        }

        public bool CanAddSousGroupe(string code)
        {
            SOLROBEX.Norme.SousGroupe structure = GetNormeEnfant(code);
            // False for a code the norme does not allow here. Otherwise the current count is
            // compared with MaxCount in this context, so MaxCount 1 with one child already present
            // gives false.
            return structure != null && CountChildren(code) < structure.GetCardinalite(GetContext(FilterInsideStrategy.Undefined)).MaxCount;
        }

        public SousGroupe AddSousGroupe(string code)
        {
            if (!CanAddSousGroupe(code))
                return null;
            // With createMandatory, the new child's own mandatory children are created before it
            // is added and announced to the fichier.
            SousGroupe sg = Create(this, GetNormeEnfant(code), true);
            ChildList.Add(sg);
            Fichier.OnSousGroupeAdded(sg);
            return sg;
        }

        [XmlIgnore]
        public bool CanDelete
        {
            get
            {
                // A root occurrence is never deletable here. A child is deletable only while its
                // code has more than MinCount occurrences: with MinCount 1, two children give true
                // and one gives false.
                return Parent != null && Parent.CountChildren(Code) > Structure.GetCardinalite(Parent.GetContext(FilterInsideStrategy.Undefined)).MinCount;
            }
        }

        public void Delete()
        {
            // CanDelete is not checked here, so callers test it first.
            Siblings.Remove(this);
            Fichier.OnSousGroupeDeleted(this);
        }

        public void Duplicate()
        {
            // Copies the occurrence under the same parent, which must exist. Codes the structure
            // rejects go into a collection nobody reads. Cardinality is not checked here;
            // CanBeDuplicated reports it.
            AddCloneTo(Parent, new ErrorCollection());
        }

        [XmlIgnore]
        public AccessibleActions AccessibleActions
        {
            get
            {
                AccessibleActions actions = new AccessibleActions();
                actions.SousGroupe = this;
                actions.CanBeDeleted = CanDelete;
                // Duplication is offered when the parent can take one more occurrence of this
                // code.
                actions.CanBeDuplicated = Parent != null && Parent.CanAddSousGroupe(Code);
                List<AddableSousGroupe> addable = new List<AddableSousGroupe>();
                if (Structure.SousGroupes != null)
                {
                    foreach (SOLROBEX.Norme.SousGroupe child in Structure.SousGroupes)
                    {
                        if (CanAddSousGroupe(child.Code))
                            addable.Add(new AddableSousGroupe(child, this));
                    }
                }
                actions.AddableSousGroupeList = addable;
                return actions;
            }
        }

        /// <summary>
        /// Ajoute sous parent une copie de ce sous-groupe (qui peut venir d'un autre fichier ou
        /// du presse-papiers) ; ce que la structure de parent n'accueille pas va dans errs.
        /// </summary>
        public SousGroupe AddCloneTo(SousGroupe parent, ErrorCollection errs)
        {
            // The structure is looked up by code under the target parent, so an occurrence from
            // another fichier or from the clipboard is bound to the target's norme.
            SOLROBEX.Norme.SousGroupe structure = parent.GetNormeEnfant(Code);
            if (structure == null)
            {
                errs.Add(UnknownCode(Code));
                return null;
            }
            // The whole copy is built and bound before it is added, so the fichier is told about a
            // complete subtree.
            SousGroupe clone = CloneFor(parent, structure, errs);
            parent.ChildList.Add(clone);
            parent.Fichier.OnSousGroupeAdded(clone);
            return clone;
        }

        private SousGroupe CloneFor(SousGroupe parent, SOLROBEX.Norme.SousGroupe structure, ErrorCollection errs)
        {
            // Makes a deep copy. Rubrique values and the Delayed flag are copied and messages are
            // not, and Attach gives each level a new ID. Rubriques and children unknown to the
            // target structure are reported in errs and skipped.
            SousGroupe clone = new SousGroupe();
            clone.Code = Code;
            clone.Delayed = Delayed;
            clone.Attach(parent.Fichier, parent, structure);
            if (Rubriques != null)
            {
                foreach (Rubrique rub in Rubriques)
                {
                    SOLROBEX.Norme.Rubrique rubStructure = structure.GetRubrique(rub.Code);
                    if (rubStructure == null)
                        errs.Add(UnknownCode(rub.Code));
                    else
                        clone.AddRubrique(new Rubrique { Code = rub.Code, Value = rub.Value }.Bind(clone, rubStructure));
                }
            }
            foreach (SousGroupe child in SafeSousGroupes)
            {
                SOLROBEX.Norme.SousGroupe childStructure = clone.GetNormeEnfant(child.Code);
                if (childStructure == null)
                    errs.Add(UnknownCode(child.Code));
                else
                    clone.ChildList.Add(child.CloneFor(clone, childStructure, errs));
            }
            return clone;
        }

        /// <summary>
        /// Searches from this occurrence in direction step for the nearest sibling with the same
        /// code, skipping other codes, and returns -1 when there is none. With siblings [A1, B1,
        /// A2], searching from A2 with step -1 gives 0.
        /// </summary>
        private int SiblingIndex(int step)
        {
            List<SousGroupe> siblings = Siblings;
            for (int i = siblings.IndexOf(this) + step; i >= 0 && i < siblings.Count; i += step)
            {
                if (siblings[i].Code == Code)
                    return i;
            }
            return -1;
        }

        [XmlIgnore]
        public bool CanMoveUp
        {
            get { return SiblingIndex(-1) >= 0; }
        }

        [XmlIgnore]
        public bool CanMoveDown
        {
            get { return SiblingIndex(1) >= 0; }
        }

        public void MoveUp()
        {
            Move(SiblingIndex(-1));
        }

        public void MoveDown()
        {
            Move(SiblingIndex(1));
        }

        /// <summary>
        /// Swaps the two entries in place, so occurrences of other codes between them stay put. A
        /// negative index does nothing.
        /// </summary>
        private void Move(int other)
        {
            if (other < 0)
                return;
            List<SousGroupe> siblings = Siblings;
            int index = siblings.IndexOf(this);
            siblings[index] = siblings[other];
            siblings[other] = this;
            OnChanged("Position");
        }

        public void SetDelayed(bool delayed)
        {
            // Only the requested flag changes. IsDelayed follows later through UpdateDelayed.
            if (Delayed == delayed)
                return;
            Delayed = delayed;
            OnChanged("Delayed");
        }

        #endregion

        #region Calcul et contrôle

        internal void UpdateDelayed()
        {
            // Reads the parent's IsDelayed, so parents must be updated before their children for
            // the state to propagate.
            IsDelayed = Delayed || (Parent != null && Parent.IsDelayed);
        }

        /// <summary>
        /// Valeurs que la norme calcule : les scripts à chaque calcul, les valeurs par défaut
        /// des rubriques vides.
        /// </summary>
        internal void ComputeRubriques()
        {
            if (Structure.Rubriques == null)
                return;
            foreach (SOLROBEX.Norme.Rubrique structure in Structure.Rubriques)
            {
                // Rubriques without a computation item are left alone.
                if (structure.Item == null)
                    continue;
                // A newly created rubrique joins the list only when SetComputedValue stores a
                // non-empty result.
                Rubrique rub = GetOrCreateRubrique(structure);
                // Scripts run every time and overwrite the value. Other items fill an empty
                // rubrique only, so text the user typed is kept.
                if (structure.ItemElementName == ItemChoiceType.Script || string.IsNullOrEmpty(rub.Value))
                {
                    string value = structure.Compute(new ScriptData(this));
                    // A null result leaves the current value as it is, while an empty string
                    // clears it.
                    if (value != null)
                        rub.SetComputedValue(value);
                }
            }
        }

        /// <summary>
        /// Contrôle interne contre la norme : cardinalités des enfants, rubriques obligatoires,
        /// puis chaque rubrique renseignée.
        /// </summary>
        internal void Check()
        {
            List<ErrorBase> groupErrors = new List<ErrorBase>();
            Dictionary<Rubrique, List<ErrorBase>> rubErrors = new Dictionary<Rubrique, List<ErrorBase>>();
            // A delayed occurrence gets no control errors, and the empty results below clear any
            // earlier ones.
            if (!IsDelayed)
            {
                Context context = GetContext(FilterInsideStrategy.Undefined);
                if (Structure.SousGroupes != null)
                {
                    foreach (SOLROBEX.Norme.SousGroupe child in Structure.SousGroupes)
                    {
                        int count = 0;
                        foreach (SousGroupe sg in SafeSousGroupes)
                        {
                            // Children whose own Delayed flag is set are not counted. With
                            // MinCount 1 and the only child marked Delayed, the count is 0 and
                            // CheckTooFew is reported.
                            if (sg.Code == child.Code && !sg.Delayed)
                                count++;
                        }
                        Cardinalite cardinalite = child.GetCardinalite(context);
                        if (count < cardinalite.MinCount)
                            groupErrors.Add(new MessageSousGroupe(MessageType.Error, this, string.Format(Resources.CheckTooFew, cardinalite.MinCount, child.DisplayNameWhenEmpty), child.Code, child.DisplayNameWhenEmpty));
                        else if (count > cardinalite.MaxCount)
                            groupErrors.Add(new MessageSousGroupe(MessageType.Error, this, string.Format(Resources.CheckTooMany, cardinalite.MaxCount, child.DisplayNameWhenEmpty), child.Code, child.DisplayNameWhenEmpty));
                    }
                }
                if (Structure.Rubriques != null)
                {
                    foreach (SOLROBEX.Norme.Rubrique structure in Structure.Rubriques)
                    {
                        Rubrique rub = GetRubrique(structure.Code);
                        Existence existence = structure.GetExistence(context);
                        // An empty rubrique counts as missing, and only Obligatoire usage reports
                        // it, on the sous-groupe, with the rubrique's code.
                        if (rub == null || string.IsNullOrEmpty(rub.Value))
                        {
                            if (existence.Usage == RubriqueUsage.Obligatoire)
                                groupErrors.Add(new MessageSousGroupe(MessageType.Error, this, Resources.CheckMissing, structure.Code, structure.Description));
                        }
                        else
                            rubErrors[rub] = rub.Check(existence);
                    }
                }
            }
            // New results replace the previous ones completely before publishing.
            checkErrors = groupErrors;
            rubriqueCheckErrors = rubErrors;
            PublishErrors();
        }

        /// <summary>
        /// Les erreurs du sous-groupe et de ses rubriques : celles du contrôle interne et celles
        /// des messages enregistrés, remises à la liste des erreurs du fichier.
        /// </summary>
        internal void PublishErrors()
        {
            // Works on copies, so adding messages never alters the stored check results that the
            // next call reuses.
            List<ErrorBase> groupErrors = new List<ErrorBase>(checkErrors);
            Dictionary<Rubrique, List<ErrorBase>> rubErrors = new Dictionary<Rubrique, List<ErrorBase>>();
            foreach (KeyValuePair<Rubrique, List<ErrorBase>> pair in rubriqueCheckErrors)
                rubErrors[pair.Key] = new List<ErrorBase>(pair.Value);
            if (Messages != null)
            {
                foreach (Message m in Messages)
                {
                    // GetRubrique finds only rubriques in the list. A message whose code has no
                    // listed rubrique is attached to the sous-groupe and keeps the code.
                    Rubrique rub = string.IsNullOrEmpty(m.Rubrique) ? null : GetRubrique(m.Rubrique);
                    if (rub == null)
                        groupErrors.Add(new MessageSousGroupe(m.Type, this, m.Text, m.Rubrique, null) { Tool = m.ToolName, Periode = m.Periode });
                    else
                    {
                        if (!rubErrors.ContainsKey(rub))
                            rubErrors[rub] = new List<ErrorBase>();
                        rubErrors[rub].Add(new MessageRubrique(m.Type, rub, m.Text) { Tool = m.ToolName, Periode = m.Periode });
                    }
                }
            }
            Errors = groupErrors;
            // Without a fichier, only Errors is set.
            if (Fichier == null)
                return;
            Fichier.Errors.Refresh(this);
            if (Rubriques != null)
            {
                // Every listed rubrique receives a list, empty when it has no errors, so earlier
                // errors are cleared.
                foreach (Rubrique rub in Rubriques.ToArray())
                {
                    List<ErrorBase> list;
                    rub.Errors = rubErrors.TryGetValue(rub, out list) ? list : new List<ErrorBase>();
                    Fichier.Errors.Refresh(rub);
                }
            }
        }

        /// <summary>
        /// Remplace, dans ce sous-groupe et ses descendants, les anomalies des outils de contrôle
        /// par celles-ci.
        /// </summary>
        public void KeepControlToolErrors(ControlToolsErrors errors)
        {
            // For each occurrence in the subtree, the old ControlTool messages are dropped, the
            // errors pointing to that exact occurrence become messages, and the errors are
            // published again. Each error is tested against each occurrence.
            foreach (SousGroupe sg in SelfAndDescendants)
            {
                // RemoveMessages also makes sure Messages is not null for the Add below.
                sg.RemoveMessages(MessageSource.ControlTool);
                foreach (ControlToolError err in errors)
                {
                    if (err.SousGroupe == sg)
                        sg.Messages.Add(new Message { Type = err.Type, Source = MessageSource.ControlTool, Tool = err.Tool, Rubrique = err.Rubrique == null ? null : err.Rubrique.Code, Text = err.Message, Periode = err.Periode });
                }
                sg.PublishErrors();
            }
        }

        public void RemoveControlToolErrors()
        {
            // The subtree is republished, so ControlTool errors vanish from the fichier's error
            // list.
            foreach (SousGroupe sg in SelfAndDescendants)
            {
                sg.RemoveMessages(MessageSource.ControlTool);
                sg.PublishErrors();
            }
        }

        private void RemoveMessages(MessageSource source)
        {
            if (Messages == null)
                Messages = new List<Message>();
            // Only messages from the given source are removed; messages from other sources stay.
            Messages.RemoveAll(m => m.Source == source);
        }

        #endregion
    }
}
