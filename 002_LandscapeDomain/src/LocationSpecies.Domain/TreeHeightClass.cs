/*
 * Groups trees into height bands by meter ranges.
 */
using System.ComponentModel;

namespace LocationSpecies.Domain
{
    public enum TreeHeightClass
    {
        /// <summary>
        /// These descriptions are fixed English text, not resource keys. Large has the lowest
        /// value.
        /// </summary>
        [Description("15-200 meters")]
        Large = 1,

        [Description("10-15 meters")]
        Medium = 2,

        [Description("6-10 meters")]
        Small = 3
    }
}
