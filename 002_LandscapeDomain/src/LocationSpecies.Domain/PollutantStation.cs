namespace LocationSpecies.Domain
{
    /// <summary>
    /// Represents a pollutant station that is close to a location
    /// </summary>
    public class PollutantStation : Entity
    {
        public virtual Location Location 
        {
            get;
            set;
        }

        public virtual string Site
        {
            get;
            set;
        }

        /// <summary>
        /// Latitude and Longitude are doubles with no range check. Location is a separate
        /// reference, so the station's own position may differ from it.
        /// </summary>
        public virtual double Latitude
        {
            get;
            set;
        }

        public virtual double Longitude
        {
            get;
            set;
        }
    }
}
