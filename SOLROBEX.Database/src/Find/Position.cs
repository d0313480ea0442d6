/*
 * Marks a place in a search as a sub-group and an optional rubric, which can be copied and
 * compared by the identity of both references.
 */
using System;

namespace SOLROBEX.Database.Find
{
    public class Position : IEquatable<Position>
    {
        private SousGroupe _sousgroupe;
        private Rubrique _rubrique;

        #region Constructeurs

        public Position()
        {
        }

        public Position(SousGroupe ssgrp)
        {
            _sousgroupe = ssgrp;
        }

        public Position(Rubrique rub)
        {
            _rubrique = rub;
            // The sub-group comes from the rubric's Parent, so both fields describe one location.
            _sousgroupe = rub.Parent;
        }

        #endregion

        public Position Clone()
        {
            // Copies only the two references, so the clone shares the same objects.
            return new Position {SousGroupe = SousGroupe, Rubrique = Rubrique};
        }

        #region Accesseurs
        public SousGroupe SousGroupe
        {
            get { return _sousgroupe; }
            set { _sousgroupe = value; }
        }
        public Rubrique Rubrique
        {
            get { return _rubrique; }
            set { _rubrique = value; }
        }
        #endregion

        #region IEquatable<Position> Membres

        /// <summary>
        /// Matches only when both positions point at the very same sub-group and rubric objects.
        /// Two null fields count as equal.
        /// </summary>
        public bool Equals(Position other)
        {
            return
                ReferenceEquals(SousGroupe, other.SousGroupe) &&
                ReferenceEquals(Rubrique, other.Rubrique);
        }

        #endregion
    }
}
