/*
 * Stores, per Location, Pollutant and urban flag, a benefit value and a removal rate with its
 * minimum and maximum; nothing here checks that RemovalRate lies between them.
 */
namespace LocationSpecies.Domain
{
    /// <summary>
    /// The benefit of a pollutant for a location and urban status.
    /// </summary>
    public class LocationBenefit : Entity
    {
       
        public virtual Location Location
        {
            get;
            set;
        }


        public virtual Pollutant Pollutant
        {
            get; set;
        }

        public virtual bool IsUrban
        {
            get; set;
        }

        public virtual double BenefitValue
        {
            get; set;
        }

        public virtual double RemovalRate
        {
            get; set;
        }

        public virtual double MinRemovalRate
        {
            get; set;
        }

        public virtual double MaxRemovalRate
        {
            get; set;
        }

    }
}
