using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace EditeurSOLROBEX.GrillesRecap
{
    /// <summary>
    /// Grille récapitulative d'un sous-groupe de la norme (noeud virtuel de l'arbre) : une ligne par
    /// occurrence, une colonne par rubrique ou extension de ses niveaux, montrées selon un modèle.
    /// </summary>
    class GridViewRecap : GridView
    {
        private readonly string normeNom;
        private readonly List<ModeleRecap> modeles;
        private ModeleRecap modele;

        public GridViewRecap(string normeNom, SOLROBEX.Norme.SousGroupe sgNorme)
        {
            this.normeNom = normeNom;
            NormeSousGroupes = sgNorme;
            OptionsBehavior.Editable = false;
            Provider = new DataSourceRecapProvider(this);
            foreach (PropertyDescriptor descriptor in Provider.Descriptors)
            {
                GridColumn col = new GridColumn { FieldName = descriptor.Name, Name = descriptor.Name, Caption = descriptor.DisplayName };
                Provider.SetRubriqueLevel(col);
                Columns.Add(col);
            }

            ModelesRecap modelesNorme = new ModelesRecap();
            modelesNorme.Load(sgNorme);
            modeles = new List<ModeleRecap>(modelesNorme);
            // Une disposition enregistrée remplace le modèle de même nom ; sinon le premier modèle s'applique.
            ParametrageLayoutGridRecap layouts = ParametrageLayoutGridRecap.Instance();
            if (layouts.ExistLayout(normeNom, sgNorme.Code))
            {
                layouts.ChargeLayout(this, out modele, normeNom, sgNorme);
                int i = modeles.FindIndex(m => m.Nom == modele.Nom);
                if (i >= 0)
                    modeles[i] = modele;
                else
                    modeles.Insert(0, modele);
            }
            else
            {
                modele = modeles.Count > 0 ? modeles[0] : new ModeleRecap(null);
                modele.RestaureLayoutToGridView(this, sgNorme);
            }
        }

        public SOLROBEX.Norme.SousGroupe NormeSousGroupes { get; private set; }

        public DataSourceRecapProvider Provider { get; private set; }

        public void MakeCurrent(GridControl gridControl, SOLROBEX.Database.SousGroupe parent, ComboModelesRecap combo)
        {
            MakeCurrent(gridControl, new[] { parent }, combo);
        }

        /// <summary>
        /// Montre dans gridControl les occurrences filles des parents, et les modèles dans combo.
        /// </summary>
        public void MakeCurrent(GridControl gridControl, IEnumerable<SOLROBEX.Database.SousGroupe> parents, ComboModelesRecap combo)
        {
            Provider.ClearData();
            Provider.Feed(parents);
            gridControl.MainView = this;
            gridControl.DataSource = Provider.DataSource;
            combo.Charge(modeles, modele, OnLayoutChoosed);
        }

        /// <summary>
        /// Enregistre la disposition courante dans les réglages.
        /// </summary>
        public void SauveLayout()
        {
            ParametrageLayoutGridRecap.Instance().SauveLayout(this, modele, normeNom, NormeSousGroupes);
        }

        private void OnLayoutChoosed(object sender, LayoutChoosedArgs e)
        {
            modele = e.Modele;
            modele.RestaureLayoutToGridView(this, NormeSousGroupes);
            GridControl.DataSource = Provider.DataSource;
        }
    }
}
