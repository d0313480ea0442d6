using SOLROBEX.Database;
using SOLROBEX.Tools;

namespace SOLROBEX.File.Algorithms
{
	/// <summary>
	/// Classe réalisant l'algo de synchronisation (utilisé par désynchronisation)
	/// </summary>
	public class DesynchAlgorithms
	{
	}
}
