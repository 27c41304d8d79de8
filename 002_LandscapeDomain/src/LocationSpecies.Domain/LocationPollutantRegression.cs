/*
 * Stores two linear fits per Location, PollutantLeafType and urban flag, one for amount and one
 * for value, each as an intercept and a slope.
 */
namespace LocationSpecies.Domain
{
    public class LocationPollutantRegression : Entity
    {
        public LocationPollutantRegression()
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

        /// <summary>
        /// This flag separates urban from non-urban fits for the same keys.
        /// </summary>
        public virtual bool IsUrban
        {
            get; set;
        }

        public virtual double AmountIntercept
        {
            get; set;
        }
        public virtual double AmountSlope
        {
            get; set;
        }

        public virtual double ValueIntercept
        {
            get; set;
        }
        public virtual double ValueSlope
        {
            get; set;
        }
    }
}
