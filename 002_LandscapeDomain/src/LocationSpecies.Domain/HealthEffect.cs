namespace LocationSpecies.Domain
{
    /// <summary>
    /// Defined the confidence factor that Ben Map Requires
    /// </summary>
    public class HealthEffect : Entity
    {
        /// <summary>
        /// Description is the only field. HealthImpact refers to this entity.
        /// </summary>
        public virtual string Description
        {
            get;
            set;
        }
    }
}
