/*
 * Stores leaf-on, leaf-off and frost-free day counts as short values, shared by every Location in
 * Locations; Location.GrowthPeriod points back here.
 */
using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    public class GrowthPeriod : Entity
    {
        public GrowthPeriod() 
        {
        }

        public virtual short LeafOnDays
        {
            get;
            set;
        }

        public virtual short LeafOffDays
        {
            get;
            set;
        }

        public virtual short FrostFreeDays
        {
            get;
            set;
        }

        public virtual ISet<Location> Locations 
        {
            get;
            protected set;
        }

    }
}
