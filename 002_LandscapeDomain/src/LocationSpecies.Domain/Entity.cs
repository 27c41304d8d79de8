using System;
using NHibernate.Proxy;

namespace LocationSpecies.Domain
{
    /// <summary>
    /// The base class for our domain objects
    /// </summary>
    public abstract class Entity
    {
        #region Fields
        /// <summary>
        /// Left out of binary serialization, so a deserialized copy computes its hash again.
        /// </summary>
        [NonSerialized]
        private Int32? m_hash;
        #endregion


        /// <summary>
        /// Gets/Sets the database id that uniquely identifies this object.
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// Determines if this object is transient (ie: not persisted to the database)
        /// <returns><b>true</b> if this object is transient (has no Id), <b>false</b> otherwise.</returns>
        /// </summary>
        public virtual bool IsTransient
        {
            // An Id of 0 marks an unsaved entity, so a stored row must never have Id 0.
            get { return this.Id.Equals(default(Int32)); }
        }

        #region Override Object Methods
        /// <summary>
        /// Override default Equals behavior to do a value comparison rather than a referential
        /// comparison
        /// </summary>
        /// <param name="obj">The object to compare</param>
        /// <returns>b>true</b> if object values are equal, <b>false</b> otherwise</returns>
        public override bool Equals(object obj)
        {
            // A null, or an object that is not an Entity, is never equal.
            Entity entity = obj as Entity;
            if (entity == null) return false;

            // handle the case of comparing two NHibernate proxies:
            if (this.GetUnproxiedType() != entity.GetUnproxiedType())
                return false;

            // if one is transient, and the other isn't, they can't be equal, as
            // at least one is in the database and the other isn't.
            if (this.IsTransient ^ entity.IsTransient)
                return false;
            //If they are both transient, they are only the same if they are the same instance
            if (this.IsTransient && entity.IsTransient)
                return (this == entity);
            else
                return this.Id.Equals(entity.Id);
        }

        /// <summary>
        /// Override defauly GetHashCode to create unique hashcode value for this object.
        /// If object is transient return default hashcode otherwise multiple the entity id by
        /// the hashcode factor assigned to the type in <see cref="HashFactor" />.
        /// </summary>
        /// <returns>The calculated hash code for this object.</returns>
        public override int GetHashCode()
        {
            // Mulitply the Entity ID by some prime number (possily unique to type)
            if (!m_hash.HasValue)
            {
                // The hash is cached on the first call. An entity hashed while transient keeps its
                // reference hash after it gets an Id, so it stays findable in a hash set.
                if (this.IsTransient)
                {
                    m_hash = base.GetHashCode();
                }
                else // do some hash calculations
                {
                    HashFactor factor;
                    Type objType = this.GetUnproxiedType();
                    // The class name must match a HashFactor member, or hashing a saved entity
                    // throws.
                    if (!Enum.TryParse(objType.Name, out factor))
                        throw new InvalidOperationException(string.Format("Can't locate hash factor for: {0}", objType.Name));

                    // For example, Species with Id 5 and factor 389 gives 1945.
                    m_hash = this.Id * (int)factor;
                }
            }
            return (int)m_hash;
        }
        #endregion

        /// <summary>
        /// Gets the type of this object removing Castle.Proxy and NHibernate from
        /// the object name and returning base type
        /// </summary>
        /// <returns>The current type of this object, removing NHibernate and Castle.Proxy</returns>
        protected virtual Type GetUnproxiedType()
        {
            // For a proxy this gives the mapped class rather than the runtime subclass.
            return NHibernateProxyHelper.GuessClass(this);
        }

        /// <summary>
        /// Returns this
        /// </summary>
        public virtual Entity Self
        {
            get { return this; }
        }
    }

}
