/*
 * Three tropical moisture levels, numbered 1 to 3 from driest to wettest.
 */
namespace LocationSpecies.Domain
{
    public enum TropicalClimate
    {
        Dry = 1,
        Moist = 2,
        Wet = 3
    }
}
