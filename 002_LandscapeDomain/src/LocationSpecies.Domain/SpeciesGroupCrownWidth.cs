/*
 * Holds a SpeciesGroup's crown-width model, five coefficients and a height cap, and evaluates it
 * in Calculate.
 */
using System;

namespace LocationSpecies.Domain
{
    public class SpeciesGroupCrownWidth : Entity
    {
        public SpeciesGroupCrownWidth()
        {
        }

        public virtual SpeciesGroup SpeciesGroup
        {
            get;
            set;
        }
        public virtual double B0
        {
            get; set;
        }

        public virtual double B1
        {
            get; set;
        }

        public virtual double B2
        {
            get; set;
        }

        public virtual double B3
        {
            get; set;
        }

        public virtual double B4
        {
            get; set;
        }

        public virtual double MaxHeight
        {
            get; set;
        }

        public virtual double Calculate(double DBHcentimeter, double TreeHeightMeter)
        {
            // Caps the height at MaxHeight: 30 with a MaxHeight of 25 uses 25, and lower heights
            // are kept as given.
            if (TreeHeightMeter > this.MaxHeight)
                TreeHeightMeter = this.MaxHeight; 

            // Math.Log needs DBHcentimeter / TreeHeightMeter above zero: a zero DBH yields
            // negative infinity, a zero height positive infinity, and a negative ratio NaN.
            return B0 + B1 * DBHcentimeter + B2 * TreeHeightMeter + B3 * DBHcentimeter * TreeHeightMeter + B4 * Math.Log(DBHcentimeter / TreeHeightMeter);
        }

    }
}
