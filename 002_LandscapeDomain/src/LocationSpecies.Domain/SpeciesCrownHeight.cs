/*
 * Crown-height row that adds nothing to the inherited SpeciesDimension fields.
 */
namespace LocationSpecies.Domain
{
    public class SpeciesCrownHeight : SpeciesDimension
    {
        public SpeciesCrownHeight()
        {
        }
    }
}
