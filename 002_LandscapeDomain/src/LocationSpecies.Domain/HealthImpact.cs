/*
 * Describes one health impact of a Pollutant: its HealthEffect, endpoint, valuation method,
 * pooling window and metric, plus the race, ethnicity and age band it covers. BenMapResult refers
 * to it.
 */
namespace LocationSpecies.Domain
{
    public class HealthImpact : Entity
    {
        public virtual Pollutant Pollutant
        {
            get;
            set;
        }

        public virtual HealthEffect HealthEffect
        {
            get;
            set;
        }

        public virtual string Endpoint
        {
            get;
            set;
        }

        public virtual string ValuationMethod
        {
            get;
            set;
        }

        public virtual string PoolingWindow
        {
            get;
            set;
        }

        public virtual string Metric
        {
            get;
            set;
        }

        public virtual string Race
        {
            get;
            set;
        }

        public virtual string Ethnicity
        {
            get;
            set;
        }

        /// <summary>
        /// StartAge and EndAge are plain ints with no order check between them.
        /// </summary>
        public virtual int StartAge
        {
            get;
            set;
        }

        public virtual int EndAge
        {
            get;
            set;
        }
    }
}
