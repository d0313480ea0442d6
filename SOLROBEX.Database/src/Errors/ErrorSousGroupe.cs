namespace SOLROBEX.Database.Errors
{
    /// <summary>
    /// Une erreur portée par un sous-groupe ; elle peut nommer l'élément visé (une rubrique
    /// absente, un sous-groupe enfant) par son code.
    /// </summary>
    public class ErrorSousGroupe : ErrorBase
    {
        private readonly SousGroupe sousGroupe;
        private readonly string code;
        private readonly string description;

        public ErrorSousGroupe(MessageType type, SousGroupe sg, string code, string description)
            : base(type)
        {
            sousGroupe = sg;
            this.code = code;
            this.description = description;
        }

        public override SousGroupe SousGroupe
        {
            get { return sousGroupe; }
        }

        public override string SourceCode
        {
            get { return string.IsNullOrEmpty(code) ? sousGroupe.Code : code; }
        }

        public override string SourceDescription
        {
            get { return description ?? sousGroupe.Structure.DisplayNameWhenEmpty; }
        }
    }

    /// <summary>
    /// Un message sur un sous-groupe.
    /// </summary>
    public class MessageSousGroupe : ErrorSousGroupe
    {
        public MessageSousGroupe(MessageType type, SousGroupe sg, string message, string code, string description)
            : base(type, sg, code, description)
        {
            Message = message;
            Tool = Properties.Resources.ErrorEditor;
        }
    }

    /// <summary>
    /// Un message sur une rubrique.
    /// </summary>
    public class MessageRubrique : ErrorRubrique
    {
        public MessageRubrique(MessageType type, Rubrique rub, string message)
            : base(type, rub)
        {
            Message = message;
            Tool = Properties.Resources.ErrorEditor;
        }
    }
}
