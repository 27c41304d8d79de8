using System;
using System.Collections.Generic;
using System.Linq;

namespace LocationSpecies.Domain
{
    /// <summary> A location from the IMPLAN data model.  
    /// Contains a name, Abbreviation, LocationType.
    /// </summary>
    public class Location : Entity
    {
        /// <summary>
        /// The constructor sets nothing, so every reference and collection starts null. The
        /// collection setters are protected, so outside code cannot replace those sets.
        /// </summary>
        public Location()
        {
        }

        public virtual string Name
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

        public virtual LocationType Type
        {
            get; set;
        }

        public virtual double Elevation
        {
            get; set;
        }

        /// <summary>
        /// Area and Population are nullable, unlike Elevation and PercentUrban. A missing value
        /// stays null instead of reading as zero.
        /// </summary>
        public virtual double? Area
        {
            get; set;
        }

        public virtual double PercentUrban
        {
            get; set;
        }

        public virtual int? Population
        {
            get; set;
        }

        public virtual string Abbreviation
        {
            get; set;
        }

        /// <summary>
        /// LocationCost, EnvironmentalValue and EnvironmentalEffect each point back to a Location
        /// as well. Nothing here keeps both directions in step.
        /// </summary>
        public virtual LocationCost LocationCost
        {
            get; set;
        }

        public virtual LocationEnvironmentalValue EnvironmentalValue
        {
            get; set;
        }

        public virtual LocationEnvironmentalEffect EnvironmentalEffect
        {
            get; set;
        }

        public virtual Currency Currency
        {
            get; set;
        }

        public virtual GrowthPeriod GrowthPeriod
        {
            get; set;
        }

        public virtual ClimateRegion ClimateRegion {
            get; set;
        }

        public virtual LocationAttributes Attributes
        {
            get; set;
        }

        /// <summary>
        /// Nullable, so null means no tropical climate value is recorded.
        /// </summary>
        public virtual TropicalClimate? TropicalClimate
        {
            get; set;
        }

        #region Collections
        /// <summary>
        /// The wildlife observations recorded for this location
        /// </summary>
        public virtual ISet<Wildlife> Wildlife
        {
            get;
            protected set;
        }

        /// <summary>
        /// The pollutnats for this location
        /// </summary>
        public virtual ISet<LocationPollutant> Pollutants
        {
            get;
            protected set;
        }

        /// <summary>
        /// The location relations.  Must have a parent in order to be populated in 
        /// this collection.
        /// </summary>
        public virtual ISet<LocationRelation> Relations
        {
            get;
            protected set;
        }

        /// <summary>
        /// The child locations of this location.
        /// </summary>
        public virtual ISet<LocationRelation> Children
        {
            // Children has the same element type as Relations. Which side of a LocationRelation
            // each set holds is decided outside this class.
            get;
            protected set;
        }

        /// <summary>
        /// The collection of <see cref="Species" /> that
        /// this location has marked as invasive
        /// </summary>
        public virtual ISet<Species> InvasiveSpecies
        {
            get;
            protected set;
        }

        /// <summary>
        /// The collection of <see cref="LocationPestRisk" /> for
        /// this location
        /// </summary>
        public virtual ISet<LocationPestRisk> PestRisks
        {
            get;
            protected set;
        }

        /// <summary>
        /// The collection of <see cref="PollutantStationPollutant" />
        /// </summary>
        public virtual ISet<PollutantStationPollutant> PollutantStationPollutants 
        {
            get;
            protected set;
        }

        #region New additions
        /// <summary>
        /// AlbedoStation, StateLat and TimeZone have public setters, unlike the collections above.
        /// </summary>
        public virtual AlbedoStation AlbedoStation 
        {
            get;
            set;
        }

        public virtual StateLat StateLat
        {
            get;
            set;
        }

        public virtual UTCTimeZone TimeZone
        {
            get;
            set;
        }

        /// <summary>
        /// MeanMinTemp is a nullable int, so temperatures are whole numbers and null means no
        /// value.
        /// </summary>
        public virtual int? MeanMinTemp
        {
            get;
            set;
        }

        /// <summary>
        /// LeafNutrientValues and BenMapResults have public setters, so callers can swap the whole
        /// set, unlike the protected collections above.
        /// </summary>
        public virtual ISet<LocationLeafNutrientValue> LeafNutrientValues
        {
            get;
            set;
        }

        public virtual ISet<BenMapResult> BenMapResults 
        {
            get;
            set;
        }
        #endregion


        #endregion


    }
}
