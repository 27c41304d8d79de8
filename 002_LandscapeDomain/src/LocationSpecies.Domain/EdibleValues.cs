/*
 * Holds free-text descriptions of one Species' edible and useful traits: pollination,
 * productivity, harvesting, fruit, flowering, fragrance, and uses as medicine, fiber, food, fuel
 * and added value.
 */
namespace LocationSpecies.Domain
{
    /// <summary>
    /// A table that contains the old bl_ed info joined with species idx
    /// </summary>
    public class EdibleValues : Entity
    {
        /// <summary>
        /// The only typed link; every other field is an unparsed string, so callers must parse or
        /// compare the text themselves.
        /// </summary>
        public virtual Species Species
        {
            get; set;
        }

        public virtual string Pollinators
        {
            get; set;
        }

        /// <summary>
        /// Stored as text, so productivity cannot be compared or summed without parsing it first.
        /// </summary>
        public virtual string Productivity
        {
            get; set;
        }

        public virtual string UsefulParts
        {
            get; set;
        }

        public virtual string HarvestingFrequency
        {
            get; set;
        }

        public virtual string FruitSeason
        {
            get; set;
        }

        public virtual string EdibleParts
        {
            get; set;
        }

        public virtual string FruitType
        {
            get; set;
        }

        public virtual string FruitNutSize
        {
            get; set;
        }

        public virtual string FloweringType
        {
            get; set;
        }

        /// <summary>
        /// Bloom time and fruit season are free strings, not Month values like those in Albedo.
        /// </summary>
        public virtual string BloomTime
        {
            get; set;
        }

        public virtual string FlowerColor
        {
            get; set;
        }

        public virtual string Fragrance
        {
            get; set;
        }

        public virtual string Pharmaceuticals
        {
            get; set;
        }

        public virtual string Fiber
        {
            get; set;
        }

        public virtual string Food
        {
            get; set;
        }

        public virtual string Fuel
        {
            get; set;
        }

        public virtual string ValueAdded
        {
            get; set;
        }
    }
}
