/*
 * Stores, for a TreeParameter and an integer Size, a height-to-width ratio, a shading factor and
 * an Index value.
 */
using System;

namespace LocationSpecies.Domain
{
    public class LeafArea : Entity
    {
        public LeafArea()
        {
        }

        public virtual TreeParameter TreeParameter
        {
            get; set;
        }

        public virtual int Size
        {
            get; set;
        }

        public virtual double HeightToWidthRatio
        {
            get; set;
        }

        public virtual double ShadingFactor
        {
            get; set;
        }

        public virtual double Index
        {
            get; set;
        }
    }
}
