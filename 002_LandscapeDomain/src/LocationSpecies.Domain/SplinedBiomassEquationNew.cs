/*
 * Holds the extra coefficients, units, output code and caps of one splined biomass equation on top
 * of its base class, and renders all of them as one text line.
 */
namespace LocationSpecies.Domain
{
    public class SplinedBiomassEquationNew : ASplinedBiomassEquation
    {
        public SplinedBiomassEquationNew() {}
        public virtual double C { get; set; }
        public virtual double D { get; set; }
        public virtual double E { get; set; }
        public virtual double F { get; set; }
        public virtual double G { get; set; }
        public virtual int DBHUnits { get; set; }
        public virtual int Output { get; set; }
	    public virtual double DBHCap { get; set; }
	    public virtual double BiomassCap { get; set; }

	    /// <summary>
	    /// The last three columns show wood density: the species' own value if set; otherwise, for
	    /// Species rank, the parent's value if set; "1" when a Species-rank entry and its parent
	    /// both lack one, or a Genus-rank entry lacks its own. For example, a Species-rank entry
	    /// without density whose parent has 0.5 prints empty, 0.5, empty.
	    /// </summary>
	    public override string ToString()
        {
            return string.Format("Equation {0}, species:{1}, A:{2}, B:{3}, C:{4}, D:{5}, E:{6}, F:{7}, G:{8}, DBHUnits:{9}, Form:{10}, XVariable:{11}, MeanSquaredError:{12}, Output:{13}, ConversionFactor:{14}, DBHCap:{15}, BiomassCap:{16}, SpeciesDensity:{17}, GenusDensity:{18}, DefaultDensity:{19}", Id, Species.Code, A, B, C, D, E, F, G, DBHUnits, Form, XVariable, MeanSquaredError, Output, ConversionFactor, DBHCap, BiomassCap, Species.WoodDensity.HasValue ? Species.WoodDensity.Value.ToString() : "", (Species.Rank == SpeciesRank.Species && !Species.WoodDensity.HasValue && Species.Parent.WoodDensity.HasValue) ? Species.Parent.WoodDensity.Value.ToString() : "", !Species.WoodDensity.HasValue && ((Species.Rank == SpeciesRank.Species && !Species.Parent.WoodDensity.HasValue) || (Species.Rank == SpeciesRank.Genus)) ? "1" : "");
        }

    }
}
