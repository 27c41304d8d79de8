/*
 * Lists the nutrients tracked in the domain, numbered 1 to 7. Each name is localized through a
 * "Nutrient_" key in Strings.
 */
using LocationSpecies.Domain.Attributes;
using LocationSpecies.Domain.Properties;

namespace LocationSpecies.Domain
{
    public enum Nutrient
    {
        /// <summary>
        /// The numbering starts at 1, so default(Nutrient) is 0 and matches no member. Values
        /// follow the listed order and carry no ranking by amount or importance.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "Nutrient_Carbon")]
        Carbon = 1,

        [LocalizedDescription(typeof(Strings), "Nutrient_Nitrogen")]
        Nitrogen = 2,

        [LocalizedDescription(typeof(Strings), "Nutrient_Calcium")]
        Calcium = 3,

        [LocalizedDescription(typeof(Strings), "Nutrient_Potassium")]
        Potassium = 4,

        [LocalizedDescription(typeof(Strings), "Nutrient_Magnesium")]
        Magnesium = 5,

        [LocalizedDescription(typeof(Strings), "Nutrient_Phosphorus")]
        Phosphorus = 6,

        [LocalizedDescription(typeof(Strings), "Nutrient_Manganese")]
        Manganese = 7
    }
}
