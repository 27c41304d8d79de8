using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    /// <summary>
    /// A type of insect or other diesease related pest that can affect
    /// woody perennials
    /// </summary>
    public class Pest : Entity
    {
        private ISet<Species> m_susceptableSpecies;

        public Pest()
        {
            // The set is created here, so SusceptableSpecies is never null for objects built
            // through this constructor.
            m_susceptableSpecies = new HashSet<Species>();
        }


        public virtual string CommonName
        {
            get; set;
        }
        
        public virtual string ScientificName
        {
            get; set;
        }

        /// <summary>
        /// Abbreviation for the pest
        /// </summary>
        public virtual string ABB
        {
            get; set;
        }

        /// <summary>
        /// The percent mortality of this pest
        /// </summary>
        public virtual double? PercentMortality
        {
            // Nullable, so an unknown mortality is null, not zero.
            get; set;
        }

        /// <summary>
        /// The species that are susceptable to this pest
        /// </summary>
        public virtual ISet<Species> SusceptableSpecies
        {
            // The property is read-only, but it returns the live field. Callers add or remove
            // species directly on this set.
            get { return m_susceptableSpecies; }
        }
    }
}
