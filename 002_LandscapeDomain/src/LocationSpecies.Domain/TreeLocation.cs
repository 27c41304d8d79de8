/*
 * Relative distance of a tree, numbered 1 to 3 from closest to farthest.
 */
namespace LocationSpecies.Domain
{
    public enum TreeLocation
    {
        Adjacent = 1,
        Near = 2,
        Far = 3
    }
}
