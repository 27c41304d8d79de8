/*
 * Maps a short allergy-potential range, from AlleryPotentialMin to AllergyPotentialMax, to a
 * severity class name; the bounds are not checked for order.
 */
namespace LocationSpecies.Domain
{
    public class AllergyClass : Entity
    {
        public AllergyClass()
        { 
        }


        public virtual short AlleryPotentialMin
        {
            get; set;
        }

        public virtual short AllergyPotentialMax
        {
            get; set;
        }

        public virtual string SeverityClass
        {
            get; set;
        }

    }
}
