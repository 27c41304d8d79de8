/*
 * Names a risk Level with its Range, both kept as text.
 */
using System;

namespace LocationSpecies.Domain
{
    public class Risk : Entity
    {
        public virtual string Level
        {
            get; set;
        }

        public virtual string Range
        {
            get; set;
        }
    }
}
