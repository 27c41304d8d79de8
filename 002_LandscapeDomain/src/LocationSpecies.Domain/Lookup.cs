namespace LocationSpecies.Domain
{
    /// <summary>
    /// A class representing a simple lookup table with a description.
    /// </summary>
    public class Lookup : Entity
    {
        /// <summary>
        /// Base for MaintTask, MaintType and SidewalkDamage, which add nothing beyond Description.
        /// </summary>
        public Lookup()
        {
        }

        public virtual string Description
        {
            get; set;
        }

    }
}
