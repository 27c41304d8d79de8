/*
 * Picks which tree crown measurement is meant: height or width.
 */
namespace LocationSpecies.Domain
{
    public enum TreeParameter
    {
        CrownHeight = 1,
        CrownWidth = 2
    }
}
