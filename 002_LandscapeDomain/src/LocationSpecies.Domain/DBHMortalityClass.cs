/*
 * Gives a mortality value for trees whose DBH falls between DBHMin and DBHMax.
 */
namespace LocationSpecies.Domain
{
    public class DBHMortalityClass : Entity
    {
        public virtual double DBHMin
        {
            get; set;
        }

        public virtual double DBHMax
        {
            get; set;
        }

        public virtual double Mortality
        {
            get; set;
        }
    }
}
