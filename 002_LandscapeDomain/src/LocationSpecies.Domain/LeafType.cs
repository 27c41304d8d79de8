/*
 * Arranges leaf types as a tree: each has an optional Parent, a set of Children and the Species
 * using it.
 */
using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    public class LeafType : Entity
    {
        #region Properties
        public const int Deciduous = 1;
        public const int Evergreen = 2;
        

        #endregion
        public LeafType()
        {
        }

        public virtual string Description
        {
            get; set;
        }

        public virtual LeafType Parent
        {
            get; set;
        }

        public virtual ISet<Species> Species
        {
            get;
            protected set;
        }

        public virtual ISet<LeafType> Children
        {
            get;
            protected set;
        }

        /// <summary>
        /// Follows Parent links to the node with no parent and returns it, so a root returns
        /// itself; for example, if X.Parent is Y and Y.Parent is null, the result is Y. Parent
        /// links must not form a cycle, or the loop never ends.
        /// </summary>
        public virtual LeafType TopClassification
        {
            get 
            {
                LeafType parent = this;
                while (parent.Parent != null)
                    parent = parent.Parent;

                return parent;
            }
        }

    }
}
