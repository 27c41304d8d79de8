/*
 * Stores one numeric factor per ClimateRegion, BuildingVintage and EnergyEffect; unlike
 * ClimateFactor, it has no tree height, leaf type or cover keys.
 */
namespace LocationSpecies.Domain
{
    public class BuildingVintageFactor : Entity
    {
        public virtual ClimateRegion ClimateRegion
        {
            get;
            set;
        }

        public virtual BuildingVintage BuildingVintage
        {
            get;
            set;
        }

        public virtual EnergyEffect EnergyEffect
        {
            get;
            set;
        }

        public virtual double Factor
        {
            get;
            set;
        }

    }
}
