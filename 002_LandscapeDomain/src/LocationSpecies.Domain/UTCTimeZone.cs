namespace LocationSpecies.Domain
{
    /// <summary>
    /// Offset is a float, so fractional offsets such as 5.5 can be held.
    /// </summary>
    public class UTCTimeZone : Entity
    {
        /// <summary>
        /// Gets or sets the offset.
        /// </summary>
        /// <value>The offset.</value>
        public virtual float Offset { get; set; }


        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public virtual string Description { get; set; }
    }
}
