using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SOLROBEX.Norme;

namespace EditeurSOLROBEX.GrillesRecap
{
    /// <summary>
    /// Disposition d'une grille récapitulative : un modèle de la norme, ou celle que l'utilisateur a
    /// laissée, enregistrée dans les réglages.
    /// </summary>
    public class ModeleRecap : IXmlSerializable
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(ModeleGrilleRecap));
        private ModeleGrilleRecap modele;

        public ModeleRecap()
        {
        }

        public ModeleRecap(ModeleGrilleRecap modele)
        {
            this.modele = modele;
        }

        public string Nom
        {
            get { return modele == null ? null : modele.Nom; }
        }

        public override string ToString()
        {
            return Nom ?? string.Empty;
        }

        /// <summary>
        /// Prend les colonnes visibles de la grille, dans leur ordre et avec leur largeur.
        /// </summary>
        public void GetLayoutFromGridView(GridView gview)
        {
            modele = new ModeleGrilleRecap
            {
                Nom = Nom,
                Colonnes = gview.VisibleColumns.Select(c => new ColonneRecap { Champ = c.FieldName, Largeur = c.Width }).ToArray()
            };
        }

        /// <summary>
        /// Montre seulement les colonnes du modèle, dans son ordre ; sans modèle, les rubriques du sous-groupe.
        /// </summary>
        public void RestaureLayoutToGridView(GridView gview, SousGroupe sgNorme)
        {
            IEnumerable<ColonneRecap> colonnes = modele != null && modele.Colonnes != null ? modele.Colonnes
                : (sgNorme.Rubriques ?? new Rubrique[0]).Select(r => new ColonneRecap { Champ = r.Code });
            foreach (GridColumn c in gview.Columns)
                c.Visible = false;
            int index = 0;
            foreach (ColonneRecap colonne in colonnes)
            {
                GridColumn c = gview.Columns.FirstOrDefault(col => col.FieldName == colonne.Champ);
                if (c == null)
                    continue;
                c.VisibleIndex = index++;
                if (colonne.Largeur > 0)
                    c.Width = colonne.Largeur;
            }
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Lit le modèle contenu dans l'élément courant, puis la fin de celui-ci.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            reader.Read();
            modele = (ModeleGrilleRecap)serializer.Deserialize(reader);
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            serializer.Serialize(writer, modele);
        }
    }
}
