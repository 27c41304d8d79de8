/*
 * Concrete ASplinedBiomassEquation; once persisted, hashing needs a HashFactor member named
 * SplinedBiomassEquation.
 */
namespace LocationSpecies.Domain
{
    public class SplinedBiomassEquation : ASplinedBiomassEquation
    {
        public SplinedBiomassEquation()
        {
        }
    }
}
