/*
 * Records a Location's urban area and urban population as doubles for one DataYear, which is
 * stored as a long.
 */
namespace LocationSpecies.Domain
{
    public class LocationUrban : Entity
    {
        public virtual Location Location
        {
            get;
            set;
        }

        public virtual double UrbanArea
        {
            get;
            set;
        }

        public virtual double UrbanPopulation
        {
            get;
            set;
        }

        public virtual long DataYear 
        {
            set;
            get;
        }

    }
}
