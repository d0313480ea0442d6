namespace EditeurSOLROBEX.Controls
{
  /// <summary>
  /// Classe de base assurant une interface syncrhone avec TreeNode en y ajoutant des mécanismes pour gérer le chargement différé des nœuds à l'extension.
  /// </summary>
  public abstract class TreeNodeBase : System.Windows.Forms.TreeNode
  {
    /// <summary>
    /// Obtient une valeur indiquant si ce nœud est un nœud marqueur pour le chargement différé.
    /// </summary>
    public abstract bool IsDelayed { get; }

    /// <summary>
    /// Constructeur.
    /// </summary>
    public TreeNodeBase()
    {
    }
  }
}
