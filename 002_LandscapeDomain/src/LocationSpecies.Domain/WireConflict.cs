namespace LocationSpecies.Domain
{
    /// <summary>
    /// Represents a class of wire types
    /// </summary>
    public class WireConflict : Lookup
    {
    }
}
