/*
 * Collects error and warning messages reported as plain strings.
 */
using System.Windows.Forms;

namespace EditeurSOLROBEX.Connect
{
	public interface IErrors
	{
		void AddError(string msg);

		void AddWarning(string msg);
	}
}
