using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    /// <summary>
    /// Ozone values are keyed by Month, so each month has at most one value. The dictionary is not
    /// created in this class and stays null until it is assigned.
    /// </summary>
    public class StateLat : Entity
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public virtual string Code { get; set; }

        /// <summary>
        /// Gets or sets the metstat id.
        /// </summary>
        /// <value>The metstat id.</value>
        public virtual string MetstatId { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public virtual Location Location { get; set; }

        /// <summary>
        /// Gets or sets the ozone values.
        /// </summary>
        /// <value>The ozone values.</value>
        public virtual IDictionary<Month, double> OzoneValues { get; set; }
    }
}
