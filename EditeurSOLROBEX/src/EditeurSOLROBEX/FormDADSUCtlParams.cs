/*
 * Reads two tool properties through the wrapped tool handler: the writable-directory flag and a
 * download URL that falls back to an empty string.
 */
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors.DXErrorProvider;

using SOLROBEX.ControlTool;

namespace EditeurSOLROBEX {
    public partial class FormDADSUCtlParams : Form {
        #region BindableControlTool
        private partial class BindableControlTool : IDXDataErrorInfo, IToolProperties {
            /// <summary>
            /// Explicit implementation, so only callers holding an IToolProperties reference can
            /// read this flag.
            /// </summary>
            bool IToolProperties.HasBadWritableDir { get { return _toolHandler.HasBadWritableDir; } }

            public string ToolURL {
                get {
                    // Returns an empty string rather than null when the tool cannot be downloaded.
                    if(_toolHandler.Description.CanBeDownloaded) {
                        return _toolHandler.Description.URLs.Download;
                    } else {
                        return string.Empty;
                    }
                }
            }

        }
        #endregion
    }
}
