namespace LocationSpecies.Domain
{
    /// <summary>
    /// Weather and tree cover interaction factor for different climate regions
    /// </summary>
    public class ClimateFactor : Entity
    {
        public virtual ClimateRegion ClimateRegion { get; set; }
        public virtual BuildingVintage BuildingVintage { get; set; }
        public virtual EnergyEffect EnergyEffect { get; set; }
        public virtual TreeHeightClass TreeHeightClass { get; set; }
        public virtual LeafType LeafType { get; set; }
        public virtual TreeBuildingCover TreeBuildingCover { get; set; }

        /// <summary>
        /// Factor belongs to the full combination of the six references above. The class does no
        /// lookup or fallback itself.
        /// </summary>
        public virtual double Factor { get; set; }
    }
}
