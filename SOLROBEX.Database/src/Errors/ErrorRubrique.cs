/*
 * Base for errors tied to one Rubrique. It keeps the rubrique given to the constructor and derives
 * the owning SousGroupe, the source code and the description from it. SousGroupe and SourceCode
 * need a non-null Rubrique.
 */
using SOLROBEX.Norme;

namespace SOLROBEX.Database.Errors
{
    /// <summary>
    /// Erreur détectée dans une rubrique
    /// </summary>
    public abstract class ErrorRubrique : ErrorBase
    {
        private Rubrique rubriqueFichier;

        #region Constructeur

        public ErrorRubrique(MessageType type, Rubrique rub)
            : base(type)
        {
            rubriqueFichier = rub;
        }

        #endregion

        #region ErrorBase implentation

        public override SousGroupe SousGroupe
        {
            get
            {
                // Not stored: this is read from the rubrique's Parent each time, so assigning a
                // new Rubrique also changes the SousGroupe reported.
                return this.Rubrique.Parent;
            }
        }

        #endregion

        /// <summary>
        /// Rubrique lors de la conversion du fichier
        /// </summary>
        public Rubrique Rubrique
        {
            get { return rubriqueFichier; }
            set { rubriqueFichier = value; }
        }

        #region Erreur implementation

        public override string SourceCode
        {
            get { return this.Rubrique.Code; }
        }

        public override string SourceDescription
        {
            get
            {
                // With no rubrique set, this returns an empty string rather than reading
                // Structure.
                if (rubriqueFichier != null)
                    return rubriqueFichier.Structure.Description;
                return string.Empty;
            }
        }

        #endregion
    }
}
