namespace LocationSpecies.Domain
{
    /// <summary>
    /// Defines 'cover' types - shoreline, etc.
    /// </summary>
    public class CoverType : Entity
    {
        public CoverType()
        {
        }

        /// <summary>
        /// Description is the only data. The constructor sets nothing, so it starts null.
        /// </summary>
        public virtual string Description
        {
            get; set;
        }

    }
}
