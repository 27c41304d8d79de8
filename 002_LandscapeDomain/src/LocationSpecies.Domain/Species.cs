using System.Collections.Generic;
using LocationSpecies.Domain.Attributes;
using LocationSpecies.Domain.Properties;

namespace LocationSpecies.Domain
{
    /// <summary>
    /// Domain object that represents a species of tree or plant.
    /// </summary>
    /// <remarks>
    /// The design of this class is very simple in that it uses it's <c>Id</c> where
    /// everything species related relies on the <c>CODE</c> property up to this point. This
    /// means I can easily have multiple codes (new and old). 
    /// </remarks>
    public class Species : Entity
    {
        #region Constructor(s)
        /// <summary>
        /// The constructor leaves Names, Parent and the Children, Pests, InvasiveLocations and
        /// Synonyms sets null until they are set or loaded.
        /// </summary>
        public Species() {
        }
        #endregion
        #region Basic Properties
        /// <summary>
        /// Scientific name of this species
        /// </summary>
        [LocalizedDescription(typeof(Strings), "Species_ScientificName")]
        public virtual string ScientificName { get; set; }
        
        /// <summary>
        /// Common species name, for example: Red Maple
        /// </summary>
        [LocalizedDescription(typeof(Strings), "Species_CommonName")]
        public virtual string CommonName { get; set; }
        

        /// <summary>
        /// Unique code identifying the species.  This code is used as the 6 character identifier 
        /// that is the legacy of the BN Coster program
        /// </summary>
        [LocalizedDescription(typeof(Strings), "Species_Code")]
        public virtual string Code { get; set; }

        /// <summary>
        /// Gets/Sets the names in different languages
        /// </summary>
        public virtual IDictionary<Language, string> Names
        {
            get;
            set;
        }

        /// <summary>
        /// The parent classification for this species
        /// </summary>
        public virtual Species Parent
        {
            get; set;
        }

        /// <summary>
        /// The rank this species represents.  The <see cref="Species.Parent" /> will always
        /// point to a species with a rank of <see cref="SpeciesRank.Genera" />.
        /// </summary>
        public virtual SpeciesRank Rank
        {
            get;
            set;
        }
        #endregion
        #region CUFR related properties

        /// <summary>
        /// Gets/Sets the <see cref="GrowthForm"/> of this species, allowed values are:
        /// 
        /// Tree, – Evergreen or deciduous tree(s).
        /// Shrub, – Small, multi-stemmed woody plants or bushes
        /// Conifer, – Also known as softwood or needleleaf plant, cone-bearing seed plant usually with needle-like leaves such as pine(s),cedar(s), and spruce(s).
        /// Vine, – Woody, clinging plant such as ivy with a long stem that grows vertically on other support(s) 
        /// Bamboo, – Tall, woody perennial grass usually with large, strong stems.
        /// ProgrammerSwitch, – Rarely used—for plant(s) without an approved category.
        /// Palm – Large, trunk bearing, palm like Dracena like.
        /// </summary>
        public virtual GrowthForm? GrowthForm
        {
            get;
            set;
        }


        public virtual PercentLeafType? PercentLeafType
        {
            get;
            set;
        }

        /// <summary>
        /// The leaf type for this species.  If <code>null</code>, then this species <see cref="Parent" />
        /// will have a <see cref="LeafType" />.
        /// </summary>
        public virtual LeafType LeafType
        {
            get;
            set;
        }

        /// <summary>
        /// The shading factor for the Species.
        /// </summary>
        public virtual double? ShadingFactor
        {
            get;
            set;
        }

        /// <summary>
        /// The K Factor for the species.
        /// </summary>
        public virtual double? KFactor
        {
            get;
            set;
        }

        /// <summary>
        /// The Wood Density for the Species.
        /// </summary>
        public virtual double? WoodDensity
        {
            get;
            set;
        }

        public virtual Species ReplacedBy
        {
            get;
            set;
        }
        #endregion
        #region Collections
        /// <summary>
        /// The children for this species, for example, if this record represents a <see cref="SpeciesRank.Genus" />, then it will contain all
        /// children <see cref="SpeciesRank.Species" /> records.
        /// </summary>
        public virtual ISet<Species> Children
        {
            // The protected setter means only this class, a subclass or NHibernate's property
            // access can replace the set.
            get;
            protected set;
        }

        /// <summary>
        /// The collection of pests that affect this woody perrinial
        /// </summary>
        public virtual ISet<Pest> Pests
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the locations where this species is invasive
        /// </summary>
        public virtual ISet<Location> InvasiveLocations
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets/Sets the species group for this species.  If this
        /// value is null, it's <see cref="Parent" /> should have a species group.
        /// </summary>
        public virtual SpeciesGroup SpeciesGroup
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the known synonyms for this species
        /// </summary>
        public virtual ISet<string> Synonyms 
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the species habit
        /// </summary>
        public virtual SpeciesHabit Habit 
        {
            get;
            set;
        }

        #endregion
        /// <summary>
        /// Determines if this species is a 'palm' type species
        /// </summary>
        /// <returns><b>true</b> if this species is a palm species, <b>false</b> if otherwise</returns>
        public virtual bool IsPalm()
        {
            // Only this species' own GrowthForm is checked. An ancestor marked Palm does not
            // count.
            Species species = this;
            if (species.GrowthForm == LocationSpecies.Domain.GrowthForm.Palm)
                return true;

            // This walks from this species up through each Parent, so a grandchild of Id 100
            // counts as a palm. The Parent chain must end in null, or the loop never ends.
            while (species != null)
            {
                // 100 is the id of PALM family
                if (species.Id == 100)  
                    return true;

                species = species.Parent;
            }

            return false;
        }

        /// <summary>
        /// Gets the species class id for this species.
        /// </summary>
        public virtual int GetSpeciesClassId()
        {
            // The nearest entry with Rank Class wins, starting with this species itself. For
            // example, species 21 goes to genus 20, then order 10, then class 7, and returns 7.
            Species species = this;
            while (species != null)
            {
                if (species.Rank == SpeciesRank.Class)
                    return species.Id;

                species = species.Parent;
            }

            // -1 means no Class rank was found in the chain. It differs from 0, which a transient
            // Class ancestor would return.
            return -1;
        }

    }

}
