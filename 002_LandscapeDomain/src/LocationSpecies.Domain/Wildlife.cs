using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    public class Wildlife : Entity
    {
        /// <summary>
        /// The setters are protected, so callers fill these sets in place. Creating them here gives
        /// a new Wildlife empty sets rather than null.
        /// </summary>
        public Wildlife()
        {
            // HashSet drops duplicates according to the elements' Equals and GetHashCode.
            Equations = new HashSet<Equation>();
            Locations = new HashSet<Location>();
        }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public virtual string Code { get; set; }

        /// <summary>
        /// Gets or sets the common name.
        /// </summary>
        /// <value>The common name.</value>
        public virtual string CommonName { get; set; }

        /// <summary>
        /// Gets or sets the scientific name.
        /// </summary>
        /// <value>The scientific name.</value>
        public virtual string ScientificName { get; set; }

        /// <summary>
        /// Gets or sets the wildlife equations.
        /// </summary>
        /// <value>The wildlife equations.</value>
        public virtual ISet<Equation> Equations { get; protected set; }

        /// <summary>
        /// Gets or sets the locations.
        /// </summary>
        /// <value>The locations.</value>
        public virtual ISet<Location> Locations { get; protected set; }
    }
}
