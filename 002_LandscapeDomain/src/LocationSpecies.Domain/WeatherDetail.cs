/*
 * Records one year of data for a weather station: whether it is processible, the AnnualPCP01 and
 * AnnualPCP06 figures, a UsePCP06 flag, annual precipitation, an optional quality rating, and the
 * linked submissions.
 */
using System.Collections.Generic;

namespace LocationSpecies.Domain
{
    public class WeatherDetail : Entity
    {
        public virtual WeatherStation WeatherStation { get; set; }
        public virtual int Year { get; set; }
        public virtual bool Processible { get; set; }
        public virtual double AnnualPCP01 { get; set; }
        public virtual double AnnualPCP06 { get; set; }
        public virtual bool UsePCP06 { get; set; }
        public virtual double AnnualPrecipitation { get; set; }
        public virtual Quality? Quality { get; set; }

        /// <summary>
        /// Gets or sets the weather submissions.
        /// </summary>
        /// <value>The weather submissions.</value>
        public virtual ISet<WeatherSubmission> WeatherSubmissions { get; protected set; }
    }
}
