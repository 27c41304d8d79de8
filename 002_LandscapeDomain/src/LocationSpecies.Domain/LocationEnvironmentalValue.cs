/*
 * Stores a Location's carbon and rainfall interception values, each with its own year; Carbon is a
 * float and RainfallInterception a double.
 */
namespace LocationSpecies.Domain
{
    public class LocationEnvironmentalValue : Entity 
    {
        public LocationEnvironmentalValue()
        {
        }

        public virtual Location Location
        {
            get; set;
        }

        public virtual float Carbon
        {
            get; set;
        }

        public virtual double RainfallInterception
        {
            get; set;
        }

        public virtual int CarbonYear
        {
            get; set;
        }


        public virtual int InterceptionYear
        {
            get; set;
        }

    }
}
