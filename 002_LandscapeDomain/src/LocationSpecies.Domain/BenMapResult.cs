/*
 * Stores, for one HealthImpact at one Location, a population, a change in concentration, the
 * resulting incidence and value, and a multiplier for each. Location.BenMapResults holds these per
 * location.
 */
namespace LocationSpecies.Domain
{
    public class BenMapResult : Entity
    {
        public virtual HealthImpact HealthImpact 
        {
            get;
            set;        
        }

        public virtual Location Location
        {
            get;
            set;
        }

        public virtual double Population
        {
            get;
            set;
        }

        public virtual double DeltaConcentration
        {
            get;
            set;
        }

        public virtual double Incidence
        {
            get;
            set;
        }

        public virtual double Value
        {
            get;
            set;
        }

        /// <summary>
        /// No code here applies the multipliers; Incidence and Value are stored as given.
        /// </summary>
        public virtual double IncidenceMultiplier
        {
            get;
            set;
        }

        public virtual double ValueMultiplier
        {
            get;
            set;
        }
    }
}
