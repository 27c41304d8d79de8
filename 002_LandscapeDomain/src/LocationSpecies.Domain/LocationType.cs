/*
 * Names the kinds of administrative and geographic units a location can be, from World down to
 * small local units such as Ward or Estate. Each member has a fixed integer value and a
 * LocalizedDescription attribute that points at a key in the Strings resource class. Every key
 * follows the pattern "LocationType_" plus the member name, so display text comes from resources
 * and not from the identifier. The explicit numbers keep each member's value fixed even if members
 * are reordered or inserted.
 */
using LocationSpecies.Domain.Attributes;
using LocationSpecies.Domain.Properties;

namespace LocationSpecies.Domain
{
    public enum LocationType
    {
        /// <summary>
        /// Numbering starts at 1 and no member has the value 0. As a result, default(LocationType)
        /// and an uninitialised field hold a value that matches no member, and Enum.IsDefined
        /// returns false for it.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "LocationType_World")]
        World = 1,

        [LocalizedDescription(typeof(Strings), "LocationType_Continent")]
        Continent = 2,

        [LocalizedDescription(typeof(Strings), "LocationType_Nation")]
        Nation = 3,

        [LocalizedDescription(typeof(Strings), "LocationType_State")]
        State = 4,

        [LocalizedDescription(typeof(Strings), "LocationType_County")]
        County = 5,

        [LocalizedDescription(typeof(Strings), "LocationType_Province")]
        Province = 6,

        [LocalizedDescription(typeof(Strings), "LocationType_Territory")]
        Territory = 7,

        [LocalizedDescription(typeof(Strings), "LocationType_Place")]
        Place = 8,

        [LocalizedDescription(typeof(Strings), "LocationType_District")]
        District = 9,

        [LocalizedDescription(typeof(Strings), "LocationType_Municipality")]
        Municipality = 10,

        [LocalizedDescription(typeof(Strings), "LocationType_City")]
        City = 11,

        [LocalizedDescription(typeof(Strings), "LocationType_Ward")]
        Ward = 12,

        [LocalizedDescription(typeof(Strings), "LocationType_Municipio")]
        Municipio = 13,

        [LocalizedDescription(typeof(Strings), "LocationType_Commonwealth")]
        Commonwealth = 14,

        [LocalizedDescription(typeof(Strings), "LocationType_Parish")]
        Parish = 15,

        [LocalizedDescription(typeof(Strings), "LocationType_Rayon")]
        Rayon = 16,

        [LocalizedDescription(typeof(Strings), "LocationType_Division")]
        Division = 17,

        [LocalizedDescription(typeof(Strings), "LocationType_Department")]
        Department = 18,

        [LocalizedDescription(typeof(Strings), "LocationType_Governorate")]
        Governorate = 19,

        [LocalizedDescription(typeof(Strings), "LocationType_Borough")]
        Borough = 20,

        [LocalizedDescription(typeof(Strings), "LocationType_Emirate")]
        Emirate = 21,

        [LocalizedDescription(typeof(Strings), "LocationType_Oblast")]
        Oblast = 22,

        [LocalizedDescription(typeof(Strings), "LocationType_IslandGroup")]
        IslandGroup = 23,

        [LocalizedDescription(typeof(Strings), "LocationType_Region")]
        Region = 24,

        [LocalizedDescription(typeof(Strings), "LocationType_Canton")]
        Canton = 25,

        [LocalizedDescription(typeof(Strings), "LocationType_AutonomousCommunity")]
        AutonomousCommunity = 26,

        [LocalizedDescription(typeof(Strings), "LocationType_Quarter")]
        Quarter = 27,

        [LocalizedDescription(typeof(Strings), "LocationType_Prefecture")]
        Prefecture = 28,

        [LocalizedDescription(typeof(Strings), "LocationType_Zone")]
        Zone = 29,

        [LocalizedDescription(typeof(Strings), "LocationType_Atoll")]
        Atoll = 30,

        [LocalizedDescription(typeof(Strings), "LocationType_Commune")]
        Commune = 31,

        [LocalizedDescription(typeof(Strings), "LocationType_Unit")]
        Unit = 32,

        [LocalizedDescription(typeof(Strings), "LocationType_Voblasts")]
        Voblasts = 33,

        /// <summary>
        /// The values jump here from 33 to 37. Casting 34, 35 or 36 to LocationType gives an
        /// undefined value, so code that checks for defined members will reject those numbers.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "LocationType_CountySubdivision")]
        CountySubdivision = 37,

        /// <summary>
        /// Country (38) is a separate member from Nation (3). The two never compare equal, and each
        /// has its own resource key.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "LocationType_Country")]
        Country = 38,

        [LocalizedDescription(typeof(Strings), "LocationType_CensusSubdivision")]
        CensusSubdivision = 39,

        [LocalizedDescription(typeof(Strings), "LocationType_CrownDependency")]
        CrownDependency = 40,

        [LocalizedDescription(typeof(Strings), "LocationType_TerritorialAuthority")]
        TerritorialAuthority = 41,

        [LocalizedDescription(typeof(Strings), "LocationType_Delegation")]
        Delegation = 42,

        /// <summary>
        /// Estate (43) has the highest value. Any new member needs a number not already used, and
        /// 34–36 are currently free.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "LocationType_Estate")]
        Estate = 43
    }
}
