/*
 * Stores one albedo value per Month; outside code may edit the dictionary but cannot replace it.
 */
using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    public class Albedo : Entity
    {
        public Albedo() 
        {
        }


        public virtual IDictionary<Month, double> Values
        {
            get;
            protected set;
        }
    }
}
