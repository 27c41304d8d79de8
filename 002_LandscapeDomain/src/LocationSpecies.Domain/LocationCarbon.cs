/*
 * Holds amount and value multipliers for one Location, PollutantLeafType and urban flag; it has
 * the same keys as LocationPollutant but no LAI.
 */
namespace LocationSpecies.Domain
{
    public class LocationCarbon : Entity
    {
        public LocationCarbon()
        {
        }

        public virtual Location Location
        {
            get; set;
        }


        public virtual PollutantLeafType PollutantLeafType
        {
            get; set;
        }

        public virtual bool IsUrban
        {
            get; set;
        }

        public virtual double AmountMultiplier
        {
            get; set;
        }

        public virtual double ValueMultiplier
        {
            get; set;
        }
    }
}
