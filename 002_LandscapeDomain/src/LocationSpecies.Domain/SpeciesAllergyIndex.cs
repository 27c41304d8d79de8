using System.Linq;

namespace LocationSpecies.Domain
{
    /// <summary>
    /// Represents a pollen index by species (from the scientific literature).
    /// </summary>
    public class SpeciesAllergyIndex : Entity
    {
        public virtual Species Species
        {
            get; set;
        }

        /// <summary>
        /// AllergyPotential is a double while the AllergyClass bounds are shorts, so comparisons
        /// between them mix types.
        /// </summary>
        public virtual double AllergyPotential
        {
            get; set;
        }
    }
}
