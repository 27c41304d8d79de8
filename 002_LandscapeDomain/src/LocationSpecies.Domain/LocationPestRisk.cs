/*
 * Pairs a Location with a Pest and a Risk; Location.PestRisks collects these to give each pest's
 * risk at a location.
 */
namespace LocationSpecies.Domain
{
    public class LocationPestRisk : Entity
    {

        public LocationPestRisk()
        {
        }

        public virtual Location Location
        {
            get;
            set;
        }

        public virtual Pest Pest
        {
            get;
            set;
        }

        public virtual Risk Risk
        {
            get;
            set;
        }
    }
}
