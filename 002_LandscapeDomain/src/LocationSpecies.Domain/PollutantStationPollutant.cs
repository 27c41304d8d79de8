using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    /// <summary>
    /// The pollutants for a pollutant station
    /// </summary>
    public class PollutantStationPollutant : Entity
    {
        private ISet<Location> m_locations;

        public PollutantStationPollutant()
        {
            // Locations is created here and has no setter, so it is never null. Its members change
            // only by editing the set itself.
            m_locations = new HashSet<Location>();
        }

        public virtual Pollutant Pollutant
        {
            get;
            set;
        }

        public virtual PollutantStation PollutantStation 
        {
            get;
            set;
        }

        /// <summary>
        /// MonYear is a single int, and this class gives no layout for it.
        /// </summary>
        public virtual int MonYear
        {
            get;
            set;
        }

        /// <summary>
        /// The locations this station pollutant relates to
        /// </summary>
        public virtual ISet<Location> Locations 
        {
            get
            {
                return m_locations;
            }
        }
    }
}
