namespace LocationSpecies.Domain
{
    /// <summary>
    /// Price pollutant index adjustment for a location and year.
    /// </summary>
    public class LocationPpiAdjustment : Entity
    {
        public LocationPpiAdjustment()
        {
        }

        public virtual Location Location
        {
            get; set;
        }

        /// <summary>
        /// PpiYear and PpiValue belong to one Location. PollutantBaseCost refers to this entity for
        /// its adjustment.
        /// </summary>
        public virtual int PpiYear
        {
            get; set;
        }

        public virtual double PpiValue
        {
            get; set;
        }
    }
}
