/*
 * Holds, per Location, PollutantLeafType and urban flag, a leaf-area index and amount and value
 * multipliers; Location.Pollutants holds the set.
 */
namespace LocationSpecies.Domain
{
    /// <summary>
    /// The leaf-area index for a particular leaf-type and location and urban status.
    /// </summary>
    public class LocationPollutant : Entity
    {
        public LocationPollutant()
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

        public virtual double LAI
        {
            get; set;
        }

        /// <summary>
        /// Urban and non-urban rows for the same location and leaf type differ only by this flag.
        /// </summary>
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
