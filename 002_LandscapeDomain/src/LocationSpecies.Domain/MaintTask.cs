using System.Linq;

using LocationSpecies.Domain.Attributes;
using LocationSpecies.Domain.Properties;

namespace LocationSpecies.Domain
{
    /// <summary>
    /// A lookup table describing available maintenance tasks.
    /// </summary>
    public class MaintTask : Lookup
    {
        /// <summary>
        /// Adds no members, so every value comes from the inherited Lookup Description.
        /// </summary>
        public MaintTask()
        {
        }
    }
}
