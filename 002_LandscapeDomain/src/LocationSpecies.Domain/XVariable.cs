/*
 * Lists the explanatory variables that can be chosen by number. They cover land use, cover
 * percentages, tree counts per tenth acre, basal area, height and forest measures.
 */
namespace LocationSpecies.Domain
{
    public enum XVariable
    {
        /// <summary>
        /// Values run contiguously from 1 to 13, and 0 is not a member.
        /// </summary>
        Landuse = 1,
        PercentBuilding = 2,
        PercentGrass = 3,
        PercentShrub = 4,
        PercentTree = 5,
        TreeNumberInTenthAcre = 6,
        SmallTreeNumberInTenthAcre = 7,
        LargeTreeNumberInTenthAcre = 8,
        DeadTreeNumberInTenthAcre = 9,
        BasalAreaDensityM2overHectare6CM = 10,
        MeanHeight = 11,
        ForestArea = 12,
        ForestCover1KM = 13
    }
}
