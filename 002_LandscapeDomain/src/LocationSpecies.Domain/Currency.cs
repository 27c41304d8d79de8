/*
 * Describes a currency by name, abbreviation and display symbol; a Location references one through
 * Location.Currency.
 */
namespace LocationSpecies.Domain
{
    public class Currency : Entity
    {
        public Currency()
        {
        }

        public virtual string Name
        {
            get; set;
        }

        public virtual string Abbreviation
        {
            get; set;
        }

        public virtual string Symbol
        {
            get; set;
        }

    }
}
