/*
 * Describes a station by its coordinates, a monthly Albedo record, three coefficients and a
 * terrain factor. It links to one Location and to a set of Locations, and Location.AlbedoStation
 * points back to a station.
 */
using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    public class AlbedoStation : Entity
    {
        public virtual Location Location
        {
            get; set;
        }

        /// <summary>
        /// Kept apart from the single Location above; nothing in this class keeps the two
        /// consistent.
        /// </summary>
        public virtual ISet<Location> Locations 
        { 
            get; set;
        }

        public virtual double Latitude 
        { 
            get; set; 
        }
        
        public virtual double Longitude 
        { 
            get; set; 
        }
        
        public virtual Albedo Albedo 
        { 
            get; set; 
        }
        
        public virtual double CoefficientA 
        { 
            get; set; 
        }
        
        public virtual double CoefficientPhi
        { 
            get; set; 
        }
        
        public virtual double CoefficientC 
        { 
            get; set; 
        }
        
        public virtual double TerrainFactor 
        { 
            get; set; 
        }
    }
}
