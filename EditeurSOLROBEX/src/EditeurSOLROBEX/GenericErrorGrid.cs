using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using Tools;
using DevExpress.XtraEditors.DXErrorProvider;

namespace EditeurSOLROBEX
{
  /// <summary>
  /// Contrôle affichant des erreurs produites par la plupart des méthodes des classes du moteur.
  /// </summary>
  public partial class GenericErrorGrid : DevExpress.XtraEditors.XtraUserControl
  {
    private int _count;
    private bool _isFatal;

    /// <summary>
    /// Constructeur.
    /// </summary>
    public GenericErrorGrid()
    {
      InitializeComponent();
    }
    
    /// <summary>
    /// Affecte la collection d'erreurs.
    /// </summary>
    /// <remarks>
    /// Changer la valeur remplace les lignes affichées par les erreurs de la collection
    /// </remarks>
    public ErrorCollection Errors
    {
      set
      {
        // A null collection clears the grid and resets Count to 0 and IsFatal to false, so both
        // properties always match what is displayed.
        if (value != null)
        {
          // Count and IsFatal are cached here because the control keeps no reference to the
          // collection.
          _count = value.Count;
          _isFatal = value.IsFatal;

          // Each error is copied into a BindableError, so the grid shows a snapshot and later
          // changes to the collection are not reflected until Errors is set again.
          List<BindableError> errors = new List<BindableError>();
          foreach (Error error in value)
          {
            errors.Add(new BindableError(error));
          }

          gridControlErrors.DataSource = errors;          
        }
        else
        {
          _count = 0;
          _isFatal = false;
          gridControlErrors.DataSource = null;
        }
      }
    }

    /// <summary>
    /// Obtient le nombre d'erreurs de la collection. Si aucune collection n'est spécifiée, retourne 0.
    /// </summary>
    public int Count
    {
      get { return _count; }      
    }

    /// <summary>
    /// Obtient une valeur indiquant si la collection d'erreurs spécifiée contient des erreurs fatales.
    /// </summary>
    public bool IsFatal
    {
      get { return _isFatal; }
    }

    /// <summary>
    /// Obtient ou définit la visibilité des barres de défilement horizontales.
    /// </summary>
    public DevExpress.XtraGrid.Views.Base.ScrollVisibility HorzScrollVisibility
    {
      get { return this.gridErrorsView.HorzScrollVisibility; }
      set
      {
        this.gridErrorsView.HorzScrollVisibility = value;
        // Auto column width is turned off only when the horizontal scroll bar is always shown, so
        // the column widths below take effect only in that mode.
        this.gridErrorsView.OptionsView.ColumnAutoWidth = (value != DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always);
      }
    }

    /// <summary>
    /// Obtient ou définit la largeur de la colonne des titres. 
    /// </summary>
    /// <remarks>
    /// Si les barres de défilement sont actives, cette valeur est utilisée. Sinon, la valeur est calculée automatiquement de telle sorte que la grille prenne 
    /// toute l'espace disponible horizontalement
    /// </remarks>
    public int TitleColumnWidth
    {
      get { return this.gridColTitle.Width; }
      set { this.gridColTitle.Width = value; }
    }

    /// <summary>
    /// Obtient ou définit la largeur de la colonne des messages.
    /// </summary>
    /// <remarks>
    /// Si les barres de défilement sont actives, cette valeur est utilisée. Sinon, la valeur est calculée automatiquement de telle sorte que la grille prenne 
    /// toute l'espace disponible horizontalement
    /// </remarks>
    public int MessageColumnWidth
    {
      get { return this.gridColMsg.Width; }
      set { this.gridColMsg.Width = value; }
    }

    private void gridErrorsView_RowStyle(object sender, RowStyleEventArgs e)
    {
    }

    /// <summary>
    /// Read-only row wrapper; the grid queries IDXDataErrorInfo on it to draw the error icons.
    /// </summary>
    class BindableError : IDXDataErrorInfo
    {
      private Error.ErrorType _type;
      private string _title;
      private string _message;

      public BindableError(Error error)
      {
        _type = error.Type;
        _message = error.Message;
        _title = error.Title;
      }

      public Error.ErrorType Type
      {
        get { return _type; }
      }

      public string Title
      {
        get { return _title; }
      }

      public string Message
      {
        get { return _message; }
      }

      public static void SetErrorInfo(ErrorInfo info, string errorText, ErrorType errorType)
      {
        info.ErrorText = errorText;
        info.ErrorType = errorType;
      }

      /// <summary>
      /// No row-level error is reported; icons come only from GetPropertyError.
      /// </summary>
      public void GetError(ErrorInfo info)
      {
      }


      public void GetPropertyError(string propertyName, ErrorInfo info)
      {
        // Only the Title cell carries an icon. Warning maps to the grid's warning icon and Fatal
        // to the critical icon, both with the message as tooltip text; other types get no icon.
        if (propertyName == "Title")
        {
          switch (Type)
          {
            case Error.ErrorType.Warning:
              SetErrorInfo(info, Message, ErrorType.Warning);
              break;

            case Error.ErrorType.Fatal:
              SetErrorInfo(info, Message, ErrorType.Critical);
              break;
          }
        }
      }
    }
  }
}
