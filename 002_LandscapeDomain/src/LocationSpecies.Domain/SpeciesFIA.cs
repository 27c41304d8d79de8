/*
 * Pairs a Species with an integer code.
 */
namespace LocationSpecies.Domain
{
    public class SpeciesFIA : Entity
    {

        public virtual Species Species
        {
            get;
            set;
        }

        public virtual int Code
        {
            get;
            set;
        }
    }
}
