/*
 * Links a FieldLandUse to a proportion and a number of years; FieldLandUse.Decompositions holds
 * the set for each land use.
 */
namespace LocationSpecies.Domain
{
    public class Decomposition : Entity
    {
        public Decomposition()
        {
        }

        public virtual FieldLandUse FieldLandUse
        {
            get; set;
        }

        public virtual float Proportion
        {
            get; set;
        }

        public virtual long Years
        {
            get; set;
        }
    }
}
