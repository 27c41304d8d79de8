namespace LocationSpecies.Domain
{
    /// <summary>
    /// Describes a species habit
    /// </summary>
    public class SpeciesHabit : Entity
    {
        public SpeciesHabit()
        {
        }

        /// <summary>
        /// The species this habit belongs to
        /// </summary>
        public virtual Species Species
        {
            get; set;
        }

        /// <summary>
        /// The growth rate of this species
        /// </summary>
        public virtual GrowthRate? GrowthRate
        {
            // GrowthRate and Longevity are nullable enums, so an unknown value stays null.
            get; set;
        }

        /// <summary>
        /// The longevity of this species
        /// </summary>
        public virtual Longevity? Longevity
        {
            get; set;
        }

        /// <summary>
        /// The mature height of this species
        /// </summary>
        public virtual int? MatureHeight
        {
            // MatureHeight is a nullable int while MaximumDBH is a nullable double. Neither
            // carries a unit in this class.
            get; set;
        }

        /// <summary>
        /// The maximum DBH of this species
        /// </summary>
        public virtual double? MaximumDBH
        {
            get; set;
        }

    }

}
