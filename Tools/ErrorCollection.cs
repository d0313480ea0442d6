using System.Collections.ObjectModel;

namespace Tools
{
    /// <summary>
    /// Liste des erreurs d'un traitement ; elle est fatale dès qu'une erreur l'est.
    /// </summary>
    public class ErrorCollection : Collection<Error>
    {
        public void Add(ErrorCollection errors)
        {
            foreach (Error err in errors)
                Add(err);
        }

        public bool IsFatal
        {
            get
            {
                foreach (Error err in this)
                {
                    if (err.Type == Error.ErrorType.Fatal)
                        return true;
                }
                return false;
            }
        }
    }
}
