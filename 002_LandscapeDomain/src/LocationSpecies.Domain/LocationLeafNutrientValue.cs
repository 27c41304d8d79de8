/*
 * Holds one nutrient value for a Location and LeafNutrient; Location.LeafNutrientValues gathers
 * these per location.
 */
namespace LocationSpecies.Domain {
    public class LocationLeafNutrientValue : Entity
    {
        #region Properties
        public virtual Location Location
        {
            get;
            set;
        }

        public virtual LeafNutrient LeafNutrient
        {
            get;
            set;
        }

        public virtual double NutrientValue
        {
            get;
            set;
        }
        #endregion
    }
}
