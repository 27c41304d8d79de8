/*
 * Names a climate region and holds its electricity emissions factor, tree-building cover and
 * heating correction factor.
 */
namespace LocationSpecies.Domain
{
    /// <summary>
    /// Climate areas.
    /// </summary>
    public class ClimateRegion : Entity
    {
        public virtual string Name
        {
            get; set;
        }

        public virtual double ElectricityEmissionsFactor
        {
            get; set;
        }

        /// <summary>
        /// Held as a long, so a fractional percentage cannot be stored.
        /// </summary>
        public virtual long PercentTreeBuildingCover {
            set;
            get;
        }

        public virtual double HeatingCorrectionFactor { 
            set;
            get;
        }
    }
}
