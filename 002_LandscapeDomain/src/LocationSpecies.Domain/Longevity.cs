/*
 * Gives three levels of lifespan, Short, Moderate and Long, numbered 1 to 3. Each level takes its
 * display text from the Strings resources.
 */
using LocationSpecies.Domain.Attributes;
using LocationSpecies.Domain.Properties;

namespace LocationSpecies.Domain
{
    public enum Longevity
    {
        /// <summary>
        /// The values rise with lifespan, so comparing numbers orders the levels.
        /// </summary>
        [LocalizedDescriptionAttribute(typeof(Strings), "Longevity_Short")]
        Short = 1,

        [LocalizedDescriptionAttribute(typeof(Strings), "Longevity_Moderate")]
        Moderate = 2,

        [LocalizedDescriptionAttribute(typeof(Strings), "Longevity_Long")]
        Long = 3
    }
}
