using System;
using LocationSpecies.Domain.Attributes;
using LocationSpecies.Domain.Properties;

namespace LocationSpecies.Domain
{
    /// <summary>
    /// The growth form of a Species.
    /// </summary>
    public enum GrowthForm
    {
        /// <summary>
        /// Shrub or Small Tree.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthForm_ShrubOrSmallTree")]
        ShrubOrSmallTree = 1,
        /// <summary>
        /// Herb.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthForm_Herb")]
        Herb = 2,
        /// <summary>
        /// Palm.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthForm_Palm")]
        Palm = 3,
        /// <summary>
        /// Shrub.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthForm_Shrub")]
        Shrub = 4,
        /// <summary>
        /// Tree.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthForm_Tree")]
        Tree = 5,
        /// <summary>
        /// Vine.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthForm_Vine")]
        Vine = 6,
        /// <summary>
        /// Cactus.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthForm_Cactus")]
        Cactus = 7,
        /// <summary>
        /// Unknown is 8 here, not 0 as in BuildingVintage. No GrowthForm member is 0, so an unset
        /// field holds 0, which matches neither Unknown nor any named form. Each key must name a
        /// Strings property, or Description shows the key itself.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthForm_Unknown")]
        Unknown = 8
    }

    /// <summary>
    /// The growth rate of a Species.
    /// </summary>
    public enum GrowthRate
    {
        /// <summary>
        /// Slow.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthRate_Slow")]
        Slow = 1,
        /// <summary>
        /// Moderate.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthRate_Moderate")]
        Moderate = 2,
        /// <summary>
        /// Fast.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "GrowthRate_Fast")]
        Fast = 3
    }

    /// <summary>
    /// The impact of something in this system (i.e. Equation or Location).
    /// </summary>
    public enum Impact
    {
        /// <summary>
        /// Low.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "Impact_Low")]
        Low = 1,
        /// <summary>
        /// Medium.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "Impact_Medium")]
        Medium = 2,
        /// <summary>
        /// High.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "Impact_High")]
        High = 3
    }

    /// <summary>
    /// Represents the Building Vintage Factor field.
    /// </summary>
    public enum BuildingVintage
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Pre-1950.
        /// </summary>
        Pre1950 = 1,
        /// <summary>
        /// 1950 to 1980.
        /// </summary>
        From1950To1980 = 2,
        /// <summary>
        /// Post-1980.
        /// </summary>
        Post1980 = 3
    }

    /// <summary>
    /// A mechanism for classifying Aircode Equations.
    /// </summary>
    public enum EquationType
    {
        /// <summary>
        /// Bird Suitability Index equation.
        /// </summary>
        BirdSuitabilityIndex = 1
    }

    /// <summary>
    /// A mechanism for defining the attributes of a Location.
    /// </summary>
    [Flags]
    public enum LocationAttributes
    {
        /// <summary>
        /// The Location has no associated attributes.
        /// </summary>
        None = 0,
        /// <summary>
        /// The Location can be processed.
        /// </summary>
        CanBeProcessed = 1,
        /// <summary>
        /// This Location is an OFFICIAL Location.
        /// </summary>
        OfficiallySupported = 2
    }

    /// <summary>
    /// Represents the Direction field.
    /// </summary>
    public enum Directions
    {
        /// <summary>
        /// North.
        /// </summary>
        North = 1,
        /// <summary>
        /// Northeast.
        /// </summary>
        Northeast = 2,
        /// <summary>
        /// East.
        /// </summary>
        East = 3,
        /// <summary>
        /// Southeast.
        /// </summary>
        Southeast = 4,
        /// <summary>
        /// South.
        /// </summary>
        South = 5,
        /// <summary>
        /// Southwest.
        /// </summary>
        Southwest = 6,
        /// <summary>
        /// West.
        /// </summary>
        West = 7,
        /// <summary>
        /// Northwest.
        /// </summary>
        Northwest = 8
    }

    /// <summary>
    /// The effect of energy.
    /// </summary>
    public enum EnergyEffect
    {
        /// <summary>
        /// Cooling.
        /// </summary>
        Cooling = 1,

        /// <summary>
        /// Heating.
        /// </summary>
        Heating = 2
    }

    /// <summary>
    /// The various factors per-object.
    /// </summary>
    internal enum HashFactor
    {
        /// <summary>
        /// Every value is distinct and, apart from Albedo's 1, a prime. Some primes in the range
        /// are left unused, for example 73, 83 and 107, so a value cannot be worked out from a
        /// member's position in the list.
        /// </summary>
        Albedo = 1,
        AlbedoId = 2,

        AlbedoStation = 3,
        BaseCompensatoryValue = 5,
        BioEmission = 7,
        BuildingVintageFactor = 11,
        /// <summary>
        /// The value 13 has nothing to do with the BuildingVintage enum values 0 to 3; only the
        /// name is shared. The same holds for EnergyEffect below.
        /// </summary>
        BuildingVintage = 13,
        ClimateFactor = 17,
        ClimateRegionBuilding = 19,
        ClimateRegion = 23,

        CoverType = 29,
        Currency = 31,

        DatabaseRegistry = 37,
        Decomposition = 41,
        DiebackRemoval = 43,
        Direction = 47,

        EnergyEffect = 53,

        FieldLandUseGrowthRate = 59,
        FieldLandUse = 61,

        GaugingStation = 67,
        GeneralBiomassEquation = 71,
        GrowthPeriod = 79,

        IndexEffect = 89,
        Index = 97,
        IndexType = 101,
        IndexValue = 103,

        LeafBiomassToArea = 109,
        LeafType = 113,

        LocationAbbreviation = 127,
        LocationAlbedoStation = 131,
        LocationAssignedPollutant = 137,
        LocationBenefit = 139,
        LocationClimate = 149,
        LocationCost = 151,
        LocationEnvironmentalEffect = 163,
        LocationEnvironmentalValue = 167,
        LocationForestInfo = 173,
        LocationGaugingStation = 179,
        LocationGrowthPeriod = 181,
        LocationMeanMin = 191,
        LocationMOIR = 193,
        LocationPestRisk = 197,
        LocationPopulation = 211,
        LocationPpiAdjustment = 223,
        LocationRelation = 227,
        /// <summary>
        /// Within each blank-line group the names are only roughly alphabetical, as Location shows,
        /// but values rise strictly from top to bottom.
        /// </summary>
        Location = 229,
        LocationStateLat = 233,
        LocationSummerInfo = 239,
        LocationUrban = 251,
        LocationUTCTimeZone = 257,
        LocationZipPostalCode = 263,

        MidSummer = 271,
        MOIR = 277,
        Month = 281,

        Ozone = 283,

        PartitionType = 293,
        PercentLeaf = 307,
        Pest = 313,
        PollutantBaseCost = 317,
        Pollutant = 331,
        PollutantStationPollutant = 337,
        PollutantStation = 347,

        RawBiomassEquation = 349,
        ReferenceObject = 353,
        Reference = 359,
        RegressionBenefit = 367,
        RemovalRate = 373,
        Risk = 379,

        ShadingFactor = 383,
        Species = 389,
        SpeciesBioEmission = 397,
        SpeciesCrownHeight = 401,
        SpeciesCrownWidth = 409,
        SpeciesFIA = 419,
        SpeciesHabit = 421,
        SpeciesHardiness = 431,
        SpeciesHeight = 433,
        SpeciesIndex = 439,
        SpeciesKFactor = 443,
        SpeciesLocation = 449,
        SpeciesLocationCompFactor = 457,
        SpeciesNativeContinent = 461,
        SpeciesNativeLocation = 463,
        SpeciesOtherAssign = 467,
        SpeciesReference = 487,
        SpeciesShadingFactor = 491,
        SpeciesSynonym = 499,
        SpeciesType = 503,
        SpeciesVolumeToLeafBiomass = 509,
        SpeciesWoodDensity = 521,
        SplinedBiomassEquation = 523,

        StateLat = 541,
        TreeBuildingCover = 547,
        TreeHeightClass = 557,
        TreeLocation = 563,

        UTCTimeZone = 569,

        VolumetricEquationType = 571,

        WindbreakFactor = 577,
        /// <summary>
        /// From here on, members are added in value order, not by name. The alphabetical grouping
        /// above ends at WindbreakFactor.
        /// </summary>
        ContinentCode = 587,
        MaintTask = 593,
        MaintType = 599,

        RationalEquation = 601,
        ReciprocalQuadraticEquation = 607,
        GaussianEquation = 613,
        LogisticEquation = 617,
        ExponentialEquation = 619,
        MMFEquation = 631,
        Gussian2Equation = 641,
        Exponential2Equation = 643,
        Wildlife = 647,
        Language = 653,
        EdibleValues = 659,
        SplinedBiomassEquationNew = 661,
 
        SpeciesGroup = 673,
        SpeciesGroupCrownWidth = 677,
        LeafNutrient = 683,
        LocationLeafNutrientValue = 691,
        BenMapResult = 701,
        HealthImpact = 709,
        HealthEffect = 719,
        WeatherStation = 727,
        WeatherDetail = 733,
        /// <summary>
        /// The highest value in use is 739. A new member after it that keeps the rules above would
        /// take 743, the next prime.
        /// </summary>
        WeatherSubmission = 739,
    }

    /// <summary>
    /// Represents the Percent Leaf Type field.
    /// </summary>
    /// <remarks>
    /// This occurs once via PERCENTAGELEAFTYPES.DBF and again in LEAFBIOMASS.DBF as the BiomassType field.
    /// Possible values are: Herbaceous, Palm, Hardwood, Pinus, Picea/Abies
    /// </remarks>
    public enum PercentLeafType
    {
        /// <summary>
        /// Herbaceous.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "PercentLeafType_Herbaceous")]
        Herbaceous = 1,

        /// <summary>
        /// Palm.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "PercentLeafType_Palm")]
        Palm = 2,

        /// <summary>
        /// Hardwood.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "PercentLeafType_Hardwood")]
        Hardwood = 3,

        /// <summary>
        /// Pinus.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "PercentLeafType_Pinus")]
        Pinus = 4,

        /// <summary>
        /// Picea/Abies.
        /// </summary>
        [LocalizedDescription(typeof(Strings), "PercentLeafType_Picea")]
        Picea = 5,
    }
}
