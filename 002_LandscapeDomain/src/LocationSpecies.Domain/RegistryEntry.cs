/*
 * Stores a Description paired with a Value, both kept as untyped text.
 */
namespace LocationSpecies.Domain
{
    public class RegistryEntry : Entity
    {
        public virtual string Description
        {
            get; set;
        }

        public virtual string Value
        {
            get; set;
        }

    }
}
