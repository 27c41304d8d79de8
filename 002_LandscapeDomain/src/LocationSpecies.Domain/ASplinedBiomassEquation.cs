/*
 * Holds the shared fields of a species' splined biomass equation: form and X-variable codes,
 * coefficients A and B, mean squared error, a conversion factor and comments. No evaluation logic
 * lives here.
 */
namespace LocationSpecies.Domain
{
    /// <summary>
    /// A splined equation used for calculating biomass
    /// </summary>
    public abstract class ASplinedBiomassEquation : Entity
    {
        public virtual Species Species
        {
            get; set;
        }

        /// <summary>
        /// Form and XVariable are raw short codes, unlike Equation.XVariable, which is typed.
        /// </summary>
        public virtual short Form
        {
            get; set;
        }

        public virtual short XVariable
        {
            get; set;
        }

        public virtual double A
        {
            get; set;
        }

        public virtual double B
        {
            get; set;
        }

        public virtual double MeanSquaredError
        {
            get; set;
        }

        public virtual double ConversionFactor
        {
            get; set;
        }

        public virtual string Comments
        {
            get; set;
        }
    }
}
