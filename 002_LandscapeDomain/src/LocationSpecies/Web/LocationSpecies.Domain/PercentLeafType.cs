using LocationSpecies.Domain.Attributes;
using LocationSpecies.Domain.Properties;

namespace LocationSpecies.Domain
{
    public enum PercentLeafType
    {
        [LocalizedDescriptionAttribute(typeof(Strings), "PercentLeafType_Hardwood")]
        Hardwood = 1,

        [LocalizedDescriptionAttribute(typeof(Strings), "PercentLeafType_Herbaceous")]
        Herbaceous = 2,

        [LocalizedDescriptionAttribute(typeof(Strings), "PercentLeafType_Palm")]
        Palm = 3,

        [LocalizedDescriptionAttribute(typeof(Strings), "PercentLeafType_Picea")]
        Picea = 4,

        [LocalizedDescriptionAttribute(typeof(Strings), "PercentLeafType_Pinus")]
        Pinus = 5
    }
}
