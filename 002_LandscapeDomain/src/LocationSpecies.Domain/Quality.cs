/*
 * Gives a three-level quality rating with localized names.
 */
using LocationSpecies.Domain.Attributes;
using LocationSpecies.Domain.Properties;

namespace LocationSpecies.Domain
{
    public enum Quality
    {
        /// <summary>
        /// Fair is 0, so an unset Quality reads as Fair. The numbers are not in best-to-worst
        /// order.
        /// </summary>
        [LocalizedDescriptionAttribute(typeof(Strings), "Quality_Fair")]
        Fair = 0,

        [LocalizedDescriptionAttribute(typeof(Strings), "Quality_Good")]
        Good = 1,

        [LocalizedDescriptionAttribute(typeof(Strings), "Quality_Poor")]
        Poor = 2
    }
}
