/*
 * Maintenance type lookup that carries only the inherited Description and Id.
 */
using System.Linq;

namespace LocationSpecies.Domain
{
    public class MaintType : Lookup
    {
        public MaintType()
        {
        }
    }
}
