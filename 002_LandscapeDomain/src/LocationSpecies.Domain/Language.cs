using System.Globalization;

namespace LocationSpecies.Domain
{
    /// <summary>
    /// A language supported by this application.
    /// </summary>
    public class Language : Entity
    {
        public Language()
        { 
        }

        public virtual string Name
        {
            get; set;
        }

        /// <summary>
        /// Culture is a CultureInfo object. Name is held separately and is not derived from it.
        /// </summary>
        public virtual CultureInfo Culture
        {
            get; set;
        }
    }
}
