/*
 * Keys a float factor by ClimateRegion, EnergyEffect, TreeHeightClass, LeafType, TreeLocation and
 * Direction; unlike ClimateFactor, it has no BuildingVintage.
 */
namespace LocationSpecies.Domain
{
    /// <summary>
    /// Shading factors for species by climate region
    /// </summary>
    public class ShadingFactor : Entity
    {
        public virtual ClimateRegion ClimateRegion { get; set; }
        public virtual EnergyEffect EnergyEffect { get; set; }
        public virtual TreeHeightClass TreeHeightClass { get; set; }
        public virtual LeafType LeafType { get; set; }
        public virtual TreeLocation TreeLocation { get; set; }
        public virtual Directions Direction { get; set; }
        public virtual float Factor { get; set; }
    }
}
