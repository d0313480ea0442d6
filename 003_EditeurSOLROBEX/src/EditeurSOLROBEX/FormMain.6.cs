using DevExpress.Printing.Preview;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrintingLinks;
using EditeurSOLROBEX.Controls;
using EditeurSOLROBEX.Controls.Helpers;
using EditeurSOLROBEX.Forms;
using EditeurSOLROBEX.ProgressBars;
using SOLROBEX.Business.Constants;
using SOLROBEX.ControlTool.Models;
using SOLROBEX.Database;
using SOLROBEX.Database.AccesApi;
using SOLROBEX.Database.ControlTool;
using SOLROBEX.Database.ControlTool._1._5;
using SOLROBEX.Database.ControlTool.Json;
using SOLROBEX.Database.Errors;
using SOLROBEX.Declaration;
using SOLROBEX.Declaration.Helper;
using SOLROBEX.DSN02S10.Services;
using SOLROBEX.DSN02S10.Services.Exceptions;
using SOLROBEX.Export;
using SOLROBEX.Facteur;
using SOLROBEX.File;
using SOLROBEX.File.Algorithms;
using SOLROBEX.File.SimpleToComplex;
using SOLROBEX.Save;
using SOLROBEX.VersionUpdate;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.XPath;
using Tools;

namespace EditeurSOLROBEX
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts as IntPtr.Zero, so a zero value means no handle has been stored yet.
		/// </summary>
		private static IntPtr _pdfdll = IntPtr.Zero;

		/// <summary>
		/// Groups the values handed to the import completion step so they travel as one object.
		/// </summary>
		private class ImportEndParams
		{
			public string NewPathName { get; set; }

			public string ParamPath { get; set; }

			public ReplaceRuleToApply ApplyReplaceRules { get; set; }
		}

		/// <summary>
		/// Signature for the callback raised when every control tool has finished, carrying
		/// progress, file, cancel flag and errors.
		/// </summary>
		public delegate void EveryControlToolEnd(IProgression progress, Fichier db, bool cancel, ControlToolsErrors errors);

		public delegate void FichierChangedDelegate(object sender, EventArgs e);

		/// <summary>
		/// Used to marshal a main window refresh back onto the UI thread from background work.
		/// </summary>
		private delegate void RefreshFormThreadSafe();
	}
}
