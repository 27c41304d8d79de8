namespace LocationSpecies.Domain
{
    /// <summary>
    /// A chemical pollutant type such as NOx, SO2, etc.
    /// </summary>
    public class Pollutant : Entity
    {
        public Pollutant()
        {
        }

        public virtual string Name
        {
            get; set;
        }

        /// <summary>
        /// The Regression model for this pollutant, if available.
        /// </summary>
        public virtual RegressionBenefit RegressionBenefit 
        {
            // The setter is protected and nothing here initializes it, so RegressionBenefit is
            // null unless assigned elsewhere. Callers must check for null.
            get;
            protected set;
        }
    }
}
