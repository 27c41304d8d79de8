namespace LocationSpecies.Domain
{
    /// <summary>
    /// A leaf type associated with a pollutant type that contains
    /// information regarding the emission removal.
    /// </summary>
    public class PollutantLeafType : Entity
    {
        public PollutantLeafType()
        {
        }

        /// <summary>
        /// Pairs one Pollutant with one LeafType. LocationPollutant, LocationCarbon and
        /// LocationPollutantRegression refer to this pair.
        /// </summary>
        public virtual Pollutant Pollutant
        {
            get; set;
        }

        public virtual LeafType LeafType
        {
            get; set;
        }
    }
}
