/*
 * Sidewalk damage lookup that carries only the inherited Description and Id.
 */
using System.Linq;

namespace LocationSpecies.Domain
{
    public class SidewalkDamage : Lookup
    {
        public SidewalkDamage()
        {
        }
    }
}
