/*
 * Declares an empty public class with no fields, properties or methods.
 */
using SOLROBEX.Norme.Config.ViewRub;

namespace SOLROBEX.File.SourceAnalyzer.Helpers
{
	public class RuleManager
	{
	}
}
