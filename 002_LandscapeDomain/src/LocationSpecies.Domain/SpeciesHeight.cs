/*
 * Height row that adds a HeightGrowth value to the SpeciesDimension fields.
 */
namespace LocationSpecies.Domain
{
    public class SpeciesHeight : SpeciesDimension
    {
        public SpeciesHeight()
        {
        }

        public virtual double HeightGrowth
        {
            get; set;
        }
    }
}
