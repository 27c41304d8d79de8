/*
 * Persisted entity carrying one integer PercentCover value.
 */
namespace LocationSpecies.Domain
{
    public class TreeBuildingCover : Entity
    {
        public virtual int PercentCover { get; set; }
    }
}
