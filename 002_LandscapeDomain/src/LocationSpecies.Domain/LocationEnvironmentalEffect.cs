/*
 * Holds per-Location emission, transmission-loss and carbon sequestration factors, all nullable,
 * so a missing value stays distinct from zero.
 */
namespace LocationSpecies.Domain
{
    public class LocationEnvironmentalEffect : Entity
    {
        public LocationEnvironmentalEffect()
        {
        }

        public virtual Location Location
        {
            get; set;
        }

        public virtual double? Electricity
        {
            get; set;
        }

        /// <summary>
        /// NOx, SO2 and CO2 come in pairs, per MMBtu and per MWh; the PM10, PM2.5, VOC and CO
        /// factors have only a per-MWh form.
        /// </summary>
        public virtual double? NOxMMbtu
        {
            get; set;
        }

        public virtual double? NoxMWh
        {
            get; set;
        }

        public virtual double? SO2MMbtu
        {
            get; set;
        }

        public virtual double? SO2MWh
        {
            get; set;
        }

        public virtual double? CO2MMBtu
        {
            get; set;
        }

        public virtual double? CO2MWh
        {
            get; set;
        }

        public virtual double? PM10MWh
        {
            get; set;
        }

        public virtual double? PM25MWh
        {
            get; set;
        }

        public virtual double? VOCMWh
        {
            get; set;
        }

        public virtual double? COMWh
        {
            get; set;
        }

        /// <summary>
        /// Like the rest, null must be handled before arithmetic, because C# operators on a null
        /// double? yield null.
        /// </summary>
        public virtual double? TransmissionLoss
        {
            get; set;
        }

        public virtual double? CarbonSequestration
        {
            get; set;
        }

    }
}
