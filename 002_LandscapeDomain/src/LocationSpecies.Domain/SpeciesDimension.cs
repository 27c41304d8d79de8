/*
 * Base for per-Species dimension rows that hold over a DBH range, each with a Model name and
 * coefficients B0 to B2; SpeciesCrownHeight, SpeciesCrownWidth and SpeciesHeight derive from it.
 */
namespace LocationSpecies.Domain
{
    /// <summary>
    /// A dimension of a species for a specific dbh range
    /// </summary>
    public abstract class SpeciesDimension : Entity
    {
        public SpeciesDimension()
        {
        }

        public virtual Species Species
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing checks that DbhMin is at most DbhMax or that a species' ranges do not overlap.
        /// </summary>
        public virtual double DbhMin
        {
            get; set;
        }

        public virtual double DbhMax
        {
            get; set;
        }

        public virtual string Model
        {
            get; set;
        }

        public virtual double B0
        {
            get; set;
        }

        public virtual double B1
        {
            get; set;
        }

        public virtual double B2
        {
            get; set;
        }
    }
}
