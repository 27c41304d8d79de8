/*
 * Links a Location to a Parent location with a Code and a short Level; Location.Relations and
 * Location.Children both hold such links.
 */
namespace LocationSpecies.Domain
{
    public class LocationRelation : Entity
    {
        public LocationRelation()
        {
        }

        public virtual Location Location
        {
            get; set;
        }

        public virtual Location Parent
        {
            get; set;
        }

        public virtual string Code
        {
            get; set;
        }

        public virtual short Level
        {
            get; set;
        }
    }
}
