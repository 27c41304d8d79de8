/*
 * Records a Location's electricity and fuel costs for one Year, stored as a short;
 * Location.LocationCost links to one record.
 */
namespace LocationSpecies.Domain
{
    public class LocationCost : Entity
    {
        public LocationCost()
        {
        }

        public virtual Location Location
        {
            get; set;
        }

        public virtual double Electricity
        {
            get; set;
        }

        public virtual double Fuels
        {
            get; set;
        }

        public virtual short Year
        {
            get; set;
        }
    }
}
