using System;

namespace SOLROBEX.Database
{
    /// <summary>
    /// Fige les contextes des sous-groupes d'un fichier tant qu'il est ouvert : chacun n'est
    /// calculé qu'une fois (pendant un tri, par exemple).
    /// </summary>
    public class ContextSealer : IDisposable
    {
        private readonly Fichier fichier;

        public ContextSealer(Fichier fichier)
        {
            this.fichier = fichier;
            if (fichier != null)
                fichier.Seal(true);
        }

        public void Dispose()
        {
            if (fichier != null)
                fichier.Seal(false);
        }
    }
}
