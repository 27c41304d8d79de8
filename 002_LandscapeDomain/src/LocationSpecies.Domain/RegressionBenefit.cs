/*
 * Holds A and B coefficients for one Pollutant; Pollutant.RegressionBenefit points back to this
 * record.
 */
namespace LocationSpecies.Domain
{
    public class RegressionBenefit : Entity
    {
        public virtual Pollutant Pollutant
        {
            get;
            set;
        }

        public virtual double ACoefficient
        {
            get; set;
        }

        public virtual double BCoefficient
        {
            get; set;
        }
    }
}
