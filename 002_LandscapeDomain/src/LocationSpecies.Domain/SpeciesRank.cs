/*
 * Names taxonomic ranks, each with a localized display name taken from a "SpeciesRank_" key in
 * Strings. Values rise in the listed order, from Class at 1 to Cultivar at 8.
 */
using LocationSpecies.Domain.Attributes;
using LocationSpecies.Domain.Properties;

namespace LocationSpecies.Domain
{
    public enum SpeciesRank
    {
        /// <summary>
        /// The numbers grow from the broadest listed rank to the narrowest. Comparing two values
        /// therefore tells which rank is finer, and a larger value means a finer rank. No member
        /// has the value 0, so an unset rank matches no member.
        /// </summary>
        [LocalizedDescriptionAttribute(typeof(Strings), "SpeciesRank_Class")]
        Class = 1,

        [LocalizedDescriptionAttribute(typeof(Strings), "SpeciesRank_Subclass")]
        Subclass = 2,

        [LocalizedDescriptionAttribute(typeof(Strings), "SpeciesRank_Order")]
        Order = 3,

        [LocalizedDescriptionAttribute(typeof(Strings), "SpeciesRank_Family")]
        Family = 4,

        [LocalizedDescriptionAttribute(typeof(Strings), "SpeciesRank_Genus")]
        Genus = 5,

        [LocalizedDescriptionAttribute(typeof(Strings), "SpeciesRank_Subgenus")]
        Subgenus = 6,

        [LocalizedDescriptionAttribute(typeof(Strings), "SpeciesRank_Species")]
        Species = 7,

        [LocalizedDescriptionAttribute(typeof(Strings), "SpeciesRank_Cultivar")]
        Cultivar = 8
    }
}
