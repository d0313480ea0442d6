using System;
using System.Collections.Generic;
using EditeurSOLROBEX.Controls;
using System.Collections;
using SOLROBEX.Database;

namespace EditeurSOLROBEX.Utilities
{
    /// <summary>
    /// Classe de tri des différents TreeNodeVaseSOLROBEX
    /// </summary>
    public class TreeNodesSorter : IComparer<TreeNodeBase>, IComparer
    {
        /// <summary>
        /// Dis si le noeui est virtuel
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static Boolean IsVirtualNode(TreeNodeBase node)
        {
            return node is TreeNodeVirtual;
        }
        
        /// <summary>
        /// Comparer deux TreeNodeBase
        /// </summary>
        /// <param name="tx"></param>
        /// <param name="ty"></param>
        /// <returns></returns>
        public int Compare(TreeNodeBase tx, TreeNodeBase ty)
        {
            // Calcul du code de comparaison si c'est un SSG Virtuel
            String compareCodeX = IsVirtualNode(tx) ? ((TreeNodeVirtual)tx).Structure.CompareCode : ((SousGroupe)tx.Tag).CompareCode;
            String compareCodeY = IsVirtualNode(ty) ? ((TreeNodeVirtual)ty).Structure.CompareCode : ((SousGroupe)ty.Tag).CompareCode;

            // Nodes are ordered first by their comparison code; String.Compare uses the current
            // culture, so the order can change with the machine's culture settings.
            int Result = String.Compare(compareCodeX, compareCodeY);

            if (Result == 0)
            {
                // When codes tie and either node is virtual, the pair counts as equal, in both
                // orders.
                if (IsVirtualNode(tx) || IsVirtualNode(ty))
                    return 0;

                // Reached when neither node is virtual, so both Tags are sous-groupes.
                SousGroupe sousgroupeX = tx.Tag as SousGroupe;
                SousGroupe sousgroupeY = ty.Tag as SousGroupe;

                return (sousgroupeX.CompareTo(sousgroupeY));
            }

            return Result;
        }

        /// <summary>
        /// Implémentation de la méthode d'interface
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(object x, object y)
        {
            // Throws InvalidCastException for non-TreeNodeBase items, so a non-generic list given
            // this comparer must hold only tree nodes.
            return this.Compare((TreeNodeBase)x, (TreeNodeBase)y);
        }
    }
}
