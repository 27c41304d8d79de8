/*
 * One dated hourly precipitation value with its source text, tied to a WeatherDetail record.
 */
using System;

namespace LocationSpecies.Domain
{
    public class WeatherSubmission : Entity
    {
        public virtual WeatherDetail WeatherDetail { get; set; }
        public virtual DateTime DateSubmitted { get; set; }
        public virtual double HourlyPrecipitation { get; set; }
        public virtual string Source { get; set; }
    }
}
