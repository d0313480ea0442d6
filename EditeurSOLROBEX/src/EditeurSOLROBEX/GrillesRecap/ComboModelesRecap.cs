using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EditeurSOLROBEX.GrillesRecap
{
    /// <summary>
    /// Les modèles de la grille récapitulative montrée ; en choisir un lève LayoutChoosed.
    /// </summary>
    public class ComboModelesRecap : ComboBox
    {
        public event LayoutChoosedHandler LayoutChoosed;

        /// <summary>
        /// Propose les modèles d'une grille, courant choisi ; seul handler reçoit les choix suivants.
        /// </summary>
        internal void Charge(IEnumerable<ModeleRecap> modeles, ModeleRecap courant, LayoutChoosedHandler handler)
        {
            LayoutChoosed = null;
            Items.Clear();
            foreach (ModeleRecap modele in modeles)
                Items.Add(modele);
            SelectedItem = courant;
            LayoutChoosed = handler;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (LayoutChoosed != null && SelectedItem != null)
                LayoutChoosed(this, new LayoutChoosedArgs { Modele = (ModeleRecap)SelectedItem });
        }
    }
}
