using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.DXErrorProvider;
using DXErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType;

namespace SOLROBEX.Database.Errors
{
    /// <summary>
    /// Une erreur du fichier, sur un sous-groupe ou une rubrique, avec l'outil qui l'a levée.
    /// Les erreurs se trient par emplacement puis par gravité, si bien que celles d'un même
    /// élément se suivent.
    /// </summary>
    public abstract class ErrorBase : IComparable<ErrorBase>, IDXDataErrorInfo
    {
        /// <summary>
        /// L'icône de chaque MessageType (dans l'ordre de l'énumération) : les types FPOC
        /// prennent User1 (erreur), User2 (information) et User3 (avertissement).
        /// </summary>
        private static readonly DXErrorType[] Icons = { DXErrorType.User2, DXErrorType.Information, DXErrorType.User3, DXErrorType.Warning, DXErrorType.User1, DXErrorType.Critical };

        private string tool = string.Empty;

        protected ErrorBase(MessageType type)
        {
            ErrorType = type;
        }

        public MessageType ErrorType { get; private set; }

        public string Message { get; set; }

        /// <summary>
        /// L'outil qui a levé l'erreur, tel que le filtre des erreurs le nomme (jamais null).
        /// </summary>
        public string Tool
        {
            get { return tool; }
            set { tool = value ?? string.Empty; }
        }

        public string Periode { get; set; }

        public abstract SousGroupe SousGroupe { get; }

        public abstract string SourceCode { get; }

        public abstract string SourceDescription { get; }

        /// <summary>
        /// Le salarié concerné : le libellé du sous-groupe salarié qui contient l'erreur.
        /// </summary>
        public string Employee
        {
            get
            {
                for (SousGroupe sg = SousGroupe; sg != null; sg = sg.Parent)
                {
                    if (sg.Fichier != null && sg.Code == sg.Fichier.Structure.References.SousGroupeSalarie)
                        return sg.DisplayString;
                }
                return string.Empty;
            }
        }

        public string Location
        {
            get { return SousGroupe == null ? string.Empty : SousGroupe.Location; }
        }

        private static int Severity(MessageType type)
        {
            switch (type)
            {
                case MessageType.Error:
                case MessageType.ErrorFPOC:
                    return 0;
                case MessageType.Warning:
                case MessageType.WarningFPOC:
                    return 1;
                default:
                    return 2;
            }
        }

        public int CompareTo(ErrorBase other)
        {
            int result = string.Compare(Location, other.Location, StringComparison.CurrentCulture);
            if (result == 0 && SousGroupe != other.SousGroupe)
                result = string.CompareOrdinal(SousGroupe == null ? null : SousGroupe.ID, other.SousGroupe == null ? null : other.SousGroupe.ID);
            if (result == 0)
                result = string.CompareOrdinal(SourceCode, other.SourceCode);
            if (result == 0)
                result = Severity(ErrorType).CompareTo(Severity(other.ErrorType));
            if (result == 0)
                result = string.CompareOrdinal(Message, other.Message);
            return result;
        }

        /// <summary>
        /// L'icône de la ligne dans la liste des erreurs.
        /// </summary>
        public void GetError(ErrorInfo info)
        {
            info.ErrorText = Message;
            info.ErrorType = Icons[(int)ErrorType];
        }

        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
        }

        public static ErrorBase StrongestError(IEnumerable<ErrorBase> errors)
        {
            ErrorBase strongest = null;
            foreach (ErrorBase err in errors)
            {
                if (strongest == null || Severity(err.ErrorType) < Severity(strongest.ErrorType))
                    strongest = err;
            }
            return strongest;
        }

        private static int Count(IEnumerable<ErrorBase> errors, int severity)
        {
            int count = 0;
            foreach (ErrorBase err in errors)
            {
                if (Severity(err.ErrorType) == severity)
                    count++;
            }
            return count;
        }

        public static int ErrorCount(IEnumerable<ErrorBase> errors)
        {
            return Count(errors, 0);
        }

        public static int WarningCount(IEnumerable<ErrorBase> errors)
        {
            return Count(errors, 1);
        }

        public static int InformationCount(IEnumerable<ErrorBase> errors)
        {
            return Count(errors, 2);
        }
    }
}
