/*
 * Adds nested types to the main form. A private parameter holder groups three values: a new path,
 * a parameter path and the replace rules to apply. Three delegate signatures are also declared: a
 * callback for the end of a control-tool run, a file-change notification and a parameterless
 * refresh.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using EditeurSOLROBEX.Controls;
using SOLROBEX.Database;
using SOLROBEX.Database.Errors;
using SOLROBEX.File;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Tools;

namespace EditeurSOLROBEX
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		private class ImportEndParams
		{
			public string NewPathName { get; set; }

			public string ParamPath { get; set; }

			public ReplaceRuleToApply ApplyReplaceRules { get; set; }
		}

		public delegate void EveryControlToolEnd(IProgression progress, Fichier db, bool cancel, ControlToolsErrors errors);

		public delegate void FichierChangedDelegate(object sender, EventArgs e);

		private delegate void RefreshFormThreadSafe();
	}
}
