/*
 * Gives, for one ClimateRegion and BuildingVintage, the share of buildings and how they are heated
 * and cooled, as float percentages.
 */
namespace LocationSpecies.Domain
{
    /// <summary>
    /// Contains energy factors for each climate region by building vintage.
    /// </summary>
    public class ClimateRegionBuilding : Entity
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

        public virtual float PercentOfBuildings
        {
            get;
            set;
        }
        /// <summary>
        /// The heating shares (gas, electrical, fuel oil, heat pump, other) are separate fields;
        /// nothing here checks that they add up.
        /// </summary>
        public virtual float PercentNaturalGasHeat
        {
            get;
            set;
        }

        public virtual float PercentElectricalHeat
        {
            get;
            set;
        }
        public virtual float PercentFuelOilHeat
        {
            get;
            set;
        }
        public virtual float PercentHeatPump
        {
            get;
            set;
        }
        public virtual float PercentOtherHeat
        {
            get;
            set;
        }

        /// <summary>
        /// Only the share without cooling is stored; there is no matching field for the cooled
        /// share.
        /// </summary>
        public virtual float PercentNoCooling
        {
            get;
            set;
        }

    }
}
