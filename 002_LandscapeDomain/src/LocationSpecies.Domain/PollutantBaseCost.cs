namespace LocationSpecies.Domain
{
    /// <summary>
    /// The base cost of a pollutant for a particular ppi based year.
    /// </summary>
    public class PollutantBaseCost : Entity
    {
        public PollutantBaseCost()
        {
        }

        public virtual Pollutant Pollutant
        {
            get; set;
        }

        public virtual double BaseCost
        {
            get; set;
        }

        /// <summary>
        /// The ppi adjustment for this cost, if avalable.
        /// </summary>
        public virtual LocationPpiAdjustment PpiAdjustment
        {
            // The setter is protected and the constructor does not set it, so PpiAdjustment may be
            // null. BaseCost itself is never adjusted in this class.
            get;
            protected set;
        }

    }
}
