/*
 * Shows a file's sub-groups (SousGroupe) as a tree and keeps the tree in step with the file's add
 * and delete events. Each real node is indexed by its sub-group ID in treeNodeByID. When a
 * sub-group's structure uses grouping, its siblings with the same code hang under one shared
 * virtual node, which is indexed in groupNodes. Adding goes through AddTreeNode, removing through
 * RemoveTreeNode, and RefreshAll rebuilds everything. Every shown sub-group's property changes
 * re-sort the tree, and expansion state can be saved and restored as path keys across a rebuild.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Tools;

using SOLROBEX.Database;
using Tools.Form.TreeViewAspect;

namespace EditeurSOLROBEX.Controls
{
    public class TreeViewSOLROBEX : TreeView
    {
        #region Constructors
        public TreeViewSOLROBEX()
        {
        }
        #endregion

        #region Delegates
        private delegate TreeNode AddTreeNodeBisThreadSafe(TreeNode node, TreeNode parentNode, bool isNormalNode, bool expandParent);
        private delegate TreeNode AddTreeNodeThreadSafe(TreeNode node, string parentNodeID, bool isNormalNode);
        #endregion

        #region Accessors
        #region ImagesManager
        TreeViewImages imagesManager;
        public TreeViewImages ImagesManager
        {
            get { return imagesManager; }
            set { imagesManager = value; }
        }
        #endregion

        #region Fichier
        Fichier fichier;
        /// <summary>
        /// Setting the file only moves the event subscriptions from the old file to the new one; it
        /// builds no nodes, so RefreshAll must be called to show the new file's content.
        /// </summary>
        public Fichier Fichier
        {
            get { return fichier; }
            set
            {
                if (fichier != null)
                {
                    fichier.SousGroupeAdded -= OnAddSousGroupeFichier;
                    fichier.SousGroupeDeleted -= OnDeleteSousGroupeFichier;
                }
                fichier = value;
                if (fichier != null)
                {
                    fichier.SousGroupeAdded += OnAddSousGroupeFichier;
                    fichier.SousGroupeDeleted += OnDeleteSousGroupeFichier;
                }
            }
        }
        #endregion

        #region TreeNodeByID
        /// <summary>
        /// Maps each real node's SousGroupe ID to its node; Dictionary.Add makes a second node with
        /// the same ID throw, so an ID must be removed before it is added again.
        /// </summary>
        Dictionary<string, TreeNode> treeNodeByID = new Dictionary<string, TreeNode>();
        public Dictionary<string, TreeNode> TreeNodeByID
        {
            get { return treeNodeByID; }
        }
        #endregion

        #region GroupNodes
        /// <summary>
        /// The outer key is the parent SousGroupe ID, the inner key is the structure code, and the
        /// value is the shared virtual node for that code under that parent.
        /// </summary>
        Dictionary<string, Dictionary<string, TreeNode>> groupNodes = new Dictionary<string, Dictionary<string, TreeNode>>();
        #endregion
        #endregion

        #region Methods
        #region AddTreeNode
        /// <summary>
        /// Ajoute un noeud sous le noeud parent spécifié.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        private TreeNode AddTreeNode(TreeNode node, TreeNode parentNode, bool isNormalNode, bool expandParent) // normalNode sert à spécifier si le noeud est un noeud normal ou un noeud virtuel pour la gestion des sous groupes dans les arbres
        {
            // Calls from another thread are marshalled onto the control's thread with a blocking
            // Invoke, which returns the added node to the caller.
            if (this.InvokeRequired)
            {
                AddTreeNodeBisThreadSafe addTreeNodeThreadSafe = new AddTreeNodeBisThreadSafe(AddTreeNode);
                return (TreeNode)this.Invoke(addTreeNodeThreadSafe, new object[] { node, parentNode, isNormalNode, expandParent });
            }

            if (parentNode == null) Nodes.Add(node);
            else
            {
                parentNode.Nodes.Add(node);
                if (expandParent) parentNode.Expand();
            }
            // A normal node carries a SousGroupe in its Tag and is indexed by ID; a virtual node
            // carries its code string and is indexed under its parent's sub-group, so its parent
            // must be a real node.
            if (isNormalNode)
            {
                string id = (node.Tag as SousGroupe).ID;
                treeNodeByID.Add(id, node);
            }
            else
            {
                if (!groupNodes.ContainsKey((parentNode.Tag as SousGroupe).ID))
                {
                    groupNodes.Add((parentNode.Tag as SousGroupe).ID, new Dictionary<string, TreeNode>());
                }
                groupNodes[(parentNode.Tag as SousGroupe).ID].Add((string)node.Tag, node);
            }
            return node;
            
        }

        #region RefreshContent
        /// <summary>
        /// Rafraichit l'affichage des descriptons sous forme d'arbre
        /// </summary>
        public void RefreshContent()
        {
            // BeginUpdate/EndUpdate stops the tree from repainting for each changed text during
            // the recursive walk.
            BeginUpdate();
            foreach (TreeNode node in Nodes)
            {
                RefreshNode(node);
            }
            EndUpdate();
        }
        #endregion

        private TreeNode AddTreeNode(TreeNode node, string parentNodeID, bool isNormalNode, bool expandParent)
        {
            if (String.IsNullOrEmpty(parentNodeID)) 
                return AddTreeNode(node, (TreeNode)null, isNormalNode, expandParent);
            // The parent must already be indexed, or the indexer throws KeyNotFoundException;
            // AddGroupeAsTreeNode adds each parent before recursing into its children, which meets
            // this rule.
            return AddTreeNode(node, this.treeNodeByID[parentNodeID], isNormalNode, expandParent);
        }
        #endregion

        #region RemoveTreeNode
        private void RemoveTreeNode(TreeNode node)
        {
            if (node == null)
                return;
            // The decision is taken before the node is removed, while the parent's count still
            // includes it: a virtual parent with one child (this node) would be left empty, so it
            // goes too.
            bool removeParent = false;

            TreeNode parent = node.Parent;
            if (parent != null)
            {
                string codeVirtuel = GetCodeSousGroupesNodeVirtuelle(parent);
                removeParent = !String.IsNullOrEmpty(codeVirtuel) && parent.GetNodeCount(false) <= 1;
            }

            // An empty code means a real node: it leaves the ID index and stops re-sorting the
            // tree; otherwise the virtual node leaves its parent's group entry.
            string code = GetCodeSousGroupesNodeVirtuelle(node);
            if (String.IsNullOrEmpty(code))
            {
                string ID = (node.Tag as SousGroupe).ID;
                this.treeNodeByID.Remove(ID);
                (node.Tag as SousGroupe).PropertyChanged -= OnSousGroupeChanged;
            }
            else
            {
                string parentSousGroupesID = (node.Parent.Tag as SousGroupe).ID;
                groupNodes[parentSousGroupesID].Remove(code);
            }
            // The virtual parent is removed only after its last child, and the recursive call then
            // clears that parent from groupNodes under its own parent's ID.
            node.Remove();
            if(removeParent)
                RemoveTreeNode(parent);
        }

        private void RemoveTreeNode(string guid)
        {
            // An unknown ID is ignored, so deleting a sub-group that was never shown does nothing.
            if (this.treeNodeByID.ContainsKey(guid))
            {
                RemoveTreeNode(treeNodeByID[guid]);
            }
        }
        #endregion

        #region Clear
        public void Clear()
        {
            // The sous-groupes shown no longer sort the tree.
            foreach (TreeNode node in this.treeNodeByID.Values)
                (node.Tag as SousGroupe).PropertyChanged -= OnSousGroupeChanged;
            // The PropertyChanged handlers are detached first, while treeNodeByID still lists
            // every shown sub-group.
            this.treeNodeByID.Clear();
            groupNodes.Clear();
            Nodes.Clear();
        }
        #endregion

        #region Sort
        public new void Sort()
        {
            TreeNode selectedNode = null;
            // The selection is read only when nodes exist; it is restored after sorting in case
            // base.Sort leaves no node selected.
            if (Nodes.Count > 0) selectedNode = this.SelectedNode;
            base.Sort();
            if (SelectedNode == null && Nodes.Count > 0)
            {
                if (selectedNode != null)
                {
                    SelectedNode = selectedNode;
                    // SelectedNode is read back to learn whether the old node could be selected
                    // again; if it could not, the first root node is chosen.
                    selectedNode = SelectedNode;
                }
                if (selectedNode == null)
                    SelectedNode = Nodes[0];
            }
        }
        #endregion

        #region OnFileEvents

        public void OnEditRubriqueFichier(Rubrique rub)
        {

        }

        public void OnAddSousGroupeFichier(SousGroupe grp)
        {
            // The new node is placed with the same rules as in AddGroupeAsTreeNode, but its parent
            // comes from the sub-group itself instead of from a recursive call.
            TreeNodeSOLROBEX node = new TreeNodeSOLROBEX(grp, this.imagesManager);
            // Every added SousGroupe subscribes to OnSousGroupeChanged, so any property change
            // re-sorts the whole tree. Removing its node or clearing the tree unsubscribes it.
            grp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnSousGroupeChanged);
            
            if (grp.Structure.UseGroup)
            {
                if (!groupNodes.ContainsKey(grp.Parent.ID)) 
                    groupNodes.Add(grp.Parent.ID, new Dictionary<string,TreeNode>());
                // A sibling with the same code already made the virtual node, so the new node
                // joins it; otherwise a virtual node is created first, tagged with the structure
                // code and given the group's image.
                if (groupNodes[grp.Parent.ID].ContainsKey(grp.Code))
                {
                    AddTreeNode(node, groupNodes[grp.Parent.ID][grp.Code], true, true);
                }
                else 
                {
                    string parentID = null;
                    if (grp.Parent != null) parentID = grp.Parent.ID;
                    TreeNode virtualNode = new TreeNodeVirtual(grp.Structure);
                    virtualNode.SelectedImageKey = virtualNode.ImageKey = imagesManager.GetImageKey(grp.Structure.GroupName);
                    virtualNode.Tag = grp.Structure.Code;
                    // The group node is expanded when the parent is not Replie, as in the later
                    // else branch and AddGroupeAsTreeNode.
                    TreeNode grpNode = this.AddTreeNode(virtualNode, parentID, false, grp.Parent != null && !grp.Parent.Structure.Replie);
                    this.AddTreeNode(node, grpNode, true, true);
                }
            }
            else
            {
                // Without grouping, the node goes straight under its parent's node, which is
                // expanded unless the parent structure is marked Replie; a root node expands
                // nothing.
                if (grp.Parent != null)
                    this.AddTreeNode(node, grp.Parent.ID, true, !grp.Parent.Structure.Replie);
                else this.AddTreeNode(node, (string)null, true, false);
            }
        }

        public void SelectSousGroupe(string grpID)
        {
            if (String.IsNullOrEmpty(grpID))
            {
                // An empty ID selects the first root node, if any.
                if (this.Nodes.Count > 0)
                    this.SelectedNode = this.Nodes[0];
                return;
            }
            // An unknown ID leaves the selection unchanged.
            if (!treeNodeByID.ContainsKey(grpID)) return;

            this.SelectedNode = treeNodeByID[grpID];
            // Expanding the parent makes the newly selected child visible.
            if(this.SelectedNode.Parent != null) this.SelectedNode.Parent.Expand();
        }


        public void OnDeleteSousGroupeFichier(SousGroupe ssgrp)
        {
            this.RemoveTreeNode(ssgrp.ID);
            // Mono ne choisit aucun autre noeud quand le noeud choisi disparaît : le parent le remplace.
            if (SelectedNode == null && ssgrp.Parent != null)
                SelectSousGroupe(ssgrp.Parent.ID);
        }


        /// <summary>
        /// Raffiche le fichier dans la liste (/!\ refait les TreeNode intégralement)
        /// </summary>
        public void RefreshAll(IProgression progress)
        {
            BeginUpdate();
            // The nodes and both dictionaries are cleared, so the same file can be rebuilt.
            Clear();
            
            if (this.fichier != null)
            {
                // The bar's maximum is the file's rubric total; each AddGroupeAsTreeNode call then
                // advances it by its own group's rubric count.
                if (progress != null) progress.MaxValue = fichier.TotalRubricCount;

                foreach (SousGroupe grp in this.fichier.SafeSousGroupes)
                {
                    AddGroupeAsTreeNode(grp, null, progress);
                }
                // After a rebuild the first root node is selected, so the view never starts
                // without a selection when the file has sub-groups.
                if (Nodes.Count > 0 && Nodes[0] != null)
                    SelectedNode = Nodes[0];
            }
            
            EndUpdate();
        }


        /// <summary>
        /// obtient le code du sous-groupe virtuel auquel appartient ce noeud, ou empty
        /// </summary>
        /// <param name="treeNode"></param>
        /// <returns></returns>
        private string GetCodeSousGroupesNodeVirtuelle(TreeNode treeNode)
        {
            // Only a virtual node has a string Tag, so a non-empty result also tells the caller
            // that the node is virtual.
            if (treeNode == null || treeNode.Tag == null || !(treeNode.Tag is string))
                return string.Empty;
            return treeNode.Tag as string;
        }

        /// <summary>
        /// obtient le SOLROBEX.Database.SousGroupe representant le SOLROBEX.Norme.SousGroupe de ce noeud, null sinon
        /// </summary>
        /// <param name="treeNode"></param>
        /// <returns></returns>
        public SOLROBEX.Database.SousGroupe GetSousGroupeParentNodeVirtuelle(TreeNode treeNode)
        {
            // Returns the sub-group of the node's parent, so for a virtual node this is the real
            // sub-group that owns the group.
            if (treeNode == null || treeNode.Parent == null || treeNode.Parent.Tag == null || !(treeNode.Parent.Tag is SOLROBEX.Database.SousGroupe))
                return null;
            return treeNode.Parent.Tag as SOLROBEX.Database.SousGroupe;
        }

        /// <summary>
        /// obtient la norme du sousgroupe du noeud treeNode
        /// </summary>
        /// <param name="treeNode"></param>
        /// <returns></returns>
        public SOLROBEX.Norme.SousGroupe ObtientNormeNodeVirtuelle(TreeNode treeNode)
        {
            SOLROBEX.Norme.SousGroupe res = null;
            SOLROBEX.Database.SousGroupe parent = GetSousGroupeParentNodeVirtuelle(treeNode);
            if (parent != null)
            {
                // The code of a virtual node selects the child norm; for a real node the code
                // passed is empty.
                res = parent.GetNormeEnfant(GetCodeSousGroupesNodeVirtuelle(treeNode));
            }
            return res;
        }

        /// <summary>
        /// Rafraichit le texte de ce noeud et de tous ses descendants (récursivement)
        /// </summary>
        /// <param name="node"></param>
        private void RefreshNode(TreeNode node)
        {
            // The exact type is tested, so only nodes tagged with a SousGroupe get new text;
            // virtual nodes keep theirs but their children are still visited.
            if (node.Tag.GetType() == typeof(SousGroupe))
            {
                SousGroupe sousg = (node.Tag as SousGroupe);
                string newText = TreeNodeSOLROBEX.ItemText(sousg);
                // Text is assigned only when it changed, which avoids needless redrawing of
                // unchanged nodes.
                if (node.Text != newText) node.Text = newText;
            }
            if (node.Nodes == null) return;
            foreach (TreeNode fils in node.Nodes)
            {
                RefreshNode(fils);
            }
        }

        /// <summary>
        /// Ajoute un groupe comme TreeNode + ses eventuels fils comme TreeNode
        /// </summary>
        /// <param name="grp"></param>
        /// <param name="parentGrp">le parent</param>
        /// <param name="progress">la progression, avancée du nombre de rubriques du groupe</param>
        private void AddGroupeAsTreeNode(SousGroupe grp, SousGroupe parentGrp, IProgression progress)
        {
            // Each node subscribes its sub-group to OnSousGroupeChanged; Clear, run first by
            // RefreshAll, detaches these handlers again.
            TreeNodeSOLROBEX node = new TreeNodeSOLROBEX(grp, this.imagesManager);
            grp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnSousGroupeChanged);
            
            if (grp.Structure.UseGroup)
            {
                if (!groupNodes.ContainsKey(parentGrp.ID))
                    groupNodes.Add(parentGrp.ID, new Dictionary<string, TreeNode>());
                if (groupNodes[parentGrp.ID].ContainsKey(grp.Code))
                {
                    AddTreeNode(node, groupNodes[parentGrp.ID][grp.Code], true, true);
                }
                else
                {
                    string parentID = null;
                    if (parentGrp != null) parentID = parentGrp.ID;
                    TreeNode virtualNode = new TreeNodeVirtual(grp.Structure);
                    virtualNode.SelectedImageKey = virtualNode.ImageKey = imagesManager.GetImageKey(grp.Structure.GroupName);
                    virtualNode.Tag = grp.Structure.Code;
                    TreeNode grpNode = this.AddTreeNode(virtualNode, parentID, false, parentGrp != null && !parentGrp.Structure.Replie);
                    this.AddTreeNode(node, grpNode, true, true);
                }
            }
            else
            {
                if (parentGrp != null)
                    this.AddTreeNode(node, parentGrp.ID, true, !parentGrp.Structure.Replie);
                else
                    this.AddTreeNode(node, (string)null, true, false);
            }
            // Progress grows by the rubric count of this group's structure, so after the whole
            // walk it reaches the file's TotalRubricCount set in RefreshAll.
            if (progress != null) 
                progress.CurrentValue += grp.Structure.Rubriques.Length;
            // Depth-first, parent before children, so each child's parent node is already indexed
            // when the child is added.
            foreach (SousGroupe child in grp.SafeSousGroupes)
            {
                AddGroupeAsTreeNode(child, grp, progress);
            }
            
        }

        /// <summary>
        /// Reconstruit l'arbre du fichier et déplie les noeuds gardés dans expanded.
        /// </summary>
        public void RefreshAll(IProgression progress, EditeurSOLROBEX.Utilities.ExpandedItems expanded)
        {
            RefreshAll(progress);
            // With no saved state the tree keeps the expansion chosen while the nodes were added.
            if (expanded != null && expanded.Count > 0)
                ApplyExpanded(Nodes, expanded);
        }

        /// <summary>
        /// Garde dans expanded les clefs des noeuds dépliés.
        /// </summary>
        public void FillExpanded(EditeurSOLROBEX.Utilities.ExpandedItems expanded)
        {
            // The list is emptied first, so it holds only the current state afterwards.
            expanded.Clear();
            FillExpanded(Nodes, expanded);
        }

        private void FillExpanded(TreeNodeCollection nodes, EditeurSOLROBEX.Utilities.ExpandedItems expanded)
        {
            foreach (TreeNode node in nodes)
            {
                // Only expanded nodes are descended into, so expanded nodes inside a collapsed
                // branch are not recorded.
                if (node.IsExpanded)
                {
                    expanded.Add(NodeKey(node));
                    FillExpanded(node.Nodes, expanded);
                }
            }
        }

        private void ApplyExpanded(TreeNodeCollection nodes, EditeurSOLROBEX.Utilities.ExpandedItems expanded)
        {
            foreach (TreeNode node in nodes)
            {
                // A node whose key is absent is collapsed, so the saved list fully decides the
                // expansion of every node reached; children of collapsed nodes are not visited.
                if (expanded.Contains(NodeKey(node)))
                {
                    node.Expand();
                    ApplyExpanded(node.Nodes, expanded);
                }
                else
                    node.Collapse();
            }
        }

        /// <summary>
        /// Clef stable d'un noeud : le chemin des codes, chaque sous-groupe avec son rang parmi
        /// ceux de même code (ex. "S20.G00.05#0/S21.G00.06#0/S21.G00.30").
        /// </summary>
        private static string NodeKey(TreeNode node)
        {
            string key;
            SousGroupe sg = node.Tag as SousGroupe;
            if (sg == null)
                key = node.Tag as string;
            else
            {
                int rank = 0;
                // The rank counts earlier siblings with the same code, in the parent's list or in
                // the file's list for a root; siblings coded A, B, A give keys "A#0", "B#0" and
                // "A#1".
                foreach (SousGroupe sibling in sg.Parent == null ? sg.Fichier.SafeSousGroupes : sg.Parent.SafeSousGroupes)
                {
                    if (sibling == sg)
                        break;
                    if (sibling.Code == sg.Code)
                        rank++;
                }
                key = sg.Code + "#" + rank;
            }
            // The key is prefixed by every ancestor's key joined with "/", so equal codes in
            // different branches give different keys.
            return node.Parent == null ? key : NodeKey(node.Parent) + "/" + key;
        }

        /// <summary>
        /// Dessine le texte des noeuds ; les sous-groupes différés s'écrivent en italique grisé.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            SousGroupe sg = e.Node.Tag as SousGroupe;
            bool delayed = sg != null && sg.IsDelayed;
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            // A node without its own font uses the control's font; the italic copy is created for
            // each drawn node and disposed at the end of the block.
            System.Drawing.Font font = e.Node.NodeFont ?? Font;
            using (System.Drawing.Font italic = new System.Drawing.Font(font, System.Drawing.FontStyle.Italic))
            {
                // The selection background fills the whole node bounds before the text is drawn on
                // top of it.
                if (selected)
                    e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, delayed ? italic : font, e.Bounds,
                    selected ? System.Drawing.SystemColors.HighlightText : delayed ? System.Drawing.SystemColors.GrayText : ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            // The base call runs after the custom drawing, so DrawNode event handlers draw over
            // it.
            base.OnDrawNode(e);
        }

        #region EventsHandlers
        public void OnSousGroupeChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change on any shown sub-group re-sorts the whole tree, with the
            // selection kept by Sort.
            Sort();
        }

        #endregion

        #endregion
        #endregion
    }
}
