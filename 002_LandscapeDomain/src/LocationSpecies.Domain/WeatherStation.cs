/*
 * Describes a weather station by name, identifier codes, coordinates, elevation and date range,
 * alongside its set of yearly WeatherDetail records; that set can be replaced only from this class
 * or subclasses.
 */
using System;
using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    public class WeatherStation : Entity
    {
        /// <summary>
        /// Position, elevation and dates are nullable, so a station may be stored without them.
        /// </summary>
        public virtual double? Latitude { get; set; }
        public virtual double? Longitude { get; set; }
        public virtual string Name { get; set; }
        public virtual string USAF { get; set; }
        public virtual string WBAN { get; set; }
        public virtual string CallSign { get; set; }
        public virtual double? Elevation { get; set; }
        public virtual DateTime? StartDate { get; set; }
        public virtual DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets the weather details.
        /// </summary>
        /// <value>The weather details.</value>
        public virtual ISet<WeatherDetail> WeatherDetails { get; protected set; }
    }
}
