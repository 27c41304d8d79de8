using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    public class SpeciesGroup : Entity
    {
        public virtual string Description
        {
            get; set;
        }

        /// <summary>
        /// Gets the collection of species associated with this group
        /// </summary>
        public virtual ISet<Species> Species
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the crown width equation associated with this group
        /// </summary>
        public virtual SpeciesGroupCrownWidth CrownWidthEquation
        {
            // Species and CrownWidthEquation both have protected setters and start null, so
            // outside code cannot replace them.
            get;
            protected set;
        }
    }
}
