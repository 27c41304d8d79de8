namespace LocationSpecies.Domain
{
    /// <summary>
    /// The crown width of a species for a specific dbh
    /// </summary>
    public class SpeciesCrownWidth : SpeciesDimension
    {
        /// <summary>
        /// Adds nothing to SpeciesDimension. Only the type marks the row as crown width.
        /// </summary>
        public SpeciesCrownWidth()
        {
        }
    }
}
