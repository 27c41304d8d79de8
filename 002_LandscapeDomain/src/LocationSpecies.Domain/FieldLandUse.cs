/*
 * Describes a land use by a one-character code and a description, with a biomass adjustment, a
 * location value factor and its Decomposition rows.
 */
using System;
using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    public class FieldLandUse : Entity
    {
        public FieldLandUse()
        {
        }


        public virtual Char Code
        {
            get; set;
        }

        public virtual string Description
        {
            get; set;
        }

        public virtual float BiomassAdjustment
        {
            get; set;
        }

        public virtual float LocationValueFactor
        {
            get; set;
        }

        /// <summary>
        /// Only this class or subclasses can replace the set; outside code edits it in place.
        /// </summary>
        public virtual ISet<Decomposition> Decompositions
        {
            get;
            protected set;
        }
    }
}
