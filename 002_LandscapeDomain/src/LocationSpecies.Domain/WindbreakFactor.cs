namespace LocationSpecies.Domain
{
    /// <summary>
    /// Holds a Factor for one climate region, building vintage, energy effect, tree height class
    /// and leaf type. BuildingVintage may be Unknown (0), while an unset EnergyEffect is 0, which
    /// names no member.
    /// </summary>
    public class WindbreakFactor : Entity
    {
        /// <summary>
        /// Gets or sets the climate region.
        /// </summary>
        /// <value>The climate region.</value>
        public virtual ClimateRegion ClimateRegion { get; set; }

        /// <summary>
        /// Gets or sets the building vintage.
        /// </summary>
        /// <value>The building vintage.</value>
        public virtual BuildingVintage BuildingVintage { get; set; }

        /// <summary>
        /// Gets or sets the energy effect.
        /// </summary>
        /// <value>The energy effect.</value>
        public virtual EnergyEffect EnergyEffect { get; set; }

        /// <summary>
        /// Gets or sets the tree height class.
        /// </summary>
        /// <value>The tree height class.</value>
        public virtual TreeHeightClass TreeHeightClass { get; set; }

        /// <summary>
        /// Gets or sets the type of the leaf.
        /// </summary>
        /// <value>The type of the leaf.</value>
        public virtual LeafType LeafType { get; set; }

        /// <summary>
        /// Gets or sets the factor.
        /// </summary>
        /// <value>The factor.</value>
        public virtual float Factor { get; set; }
    }
}
