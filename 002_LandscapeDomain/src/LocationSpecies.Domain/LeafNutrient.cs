namespace LocationSpecies.Domain {
    /// <summary>
    /// The percent of leaf weight (oven-dry) for each of the macro-nutrients.
    /// </summary>
    public class LeafNutrient : Entity
    {

        #region Properties
        /// <summary>
        /// Each row ties one Nutrient to its percent of dry leaf weight. Per-location figures live
        /// in LocationLeafNutrientValue.
        /// </summary>
        public virtual Nutrient Nutrient
        {
            get;
            set;
        }

        /// <summary>
        /// Nutrient percentage is related to leaf dry weight.
        /// </summary>
        public virtual double Percent
        {
            get;
            set;
        }

        #endregion

    }
}
