/*
 * Builds process-wide unit conversion tables and a table of decimal power prefixes, all filled
 * once by SvConstants' static constructor. A conversion is looked up in two steps:
 * UnitConversionCollection maps a source eSvUnits to a FromUnit, and that FromUnit's
 * ToUnitCollection maps a target eSvUnits to a ToUnit holding a multiplier. The constructor first
 * gives every unit a factor of 1 to itself, then sets display names and collapse options, then
 * adds the feet, meter, second and Hz factors built from the speed-of-sound constants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using System.Windows.Controls;

namespace Foundation
{
    public class SvConstants
    {
        /// <summary>
        /// Each entry pairs an exponent of ten with its prefix symbol; Pow on the (3, 'k') entry
        /// returns 1000.
        /// </summary>
        public static PowerSet[] PowerSets;
        public const double SoundFeetPerSecond = 1127.5;
        public const double SoundMetersPerSecond = 343.66200000000003;
        public const double FeetPerMeter = 3.2808399;
        public const double MetersPerFoot = .3048;

        // below table is used to associate the reciprocal (or not) of one unit type to another
        public static UnitConversionCollection Conversions; // keyed by eSvUnits

        /// <summary>
        /// Runs once, before the first use of any static member. A duplicate from/to pair passed to
        /// Conversions.Add throws here, and an exception in a static constructor makes every later
        /// access to SvConstants throw TypeInitializationException.
        /// </summary>
        static SvConstants()
        {
            // needs to be arranged descending
            PowerSets = new PowerSet[]
                {
                    new PowerSet (12,'T'),
                    new PowerSet (9,'G'),
                    new PowerSet (6,'M'),
                    new PowerSet (3,'k'),
                    new PowerSet (-2,'\0'), // centimeter
                    new PowerSet (-3,'m'),
                    new PowerSet (-6,'u'), // micro
                    new PowerSet (-9,'n'),
                    new PowerSet (-12,'p')
                    
                };

            Conversions = new UnitConversionCollection();

            // add Factor from unit to itself
            foreach (eSvUnits u in Enum.GetValues(typeof(eSvUnits)))
                Conversions.Add(u, u, 1.0);

            // override human-readable names
            Conversions[eSvUnits.dBO].Name = "dB/Oct";
            Conversions[eSvUnits.dBs].Name = "dB/s";

            // override collapsible option
            Conversions[eSvUnits.ft].Collapsible = eCollapseType.None;
            // DnOnly is set only for seconds and every other listed unit gets None; all units not
            // listed keep FromUnit's default of Both.
            Conversions[eSvUnits.s].Collapsible = eCollapseType.DnOnly;
            Conversions[eSvUnits.dB].Collapsible = eCollapseType.None;
            Conversions[eSvUnits.dBO].Collapsible = eCollapseType.None;
            Conversions[eSvUnits.dBFS].Collapsible = eCollapseType.None;
            Conversions[eSvUnits.dBm].Collapsible = eCollapseType.None;
            Conversions[eSvUnits.dBs].Collapsible = eCollapseType.None;
            Conversions[eSvUnits.dBSPL].Collapsible = eCollapseType.None;
            Conversions[eSvUnits.dBu].Collapsible = eCollapseType.None;
            Conversions[eSvUnits.dBv].Collapsible = eCollapseType.None;



            // add conversion factors between units
            Conversions.Add(eSvUnits.ft, eSvUnits.m, MetersPerFoot);
            // Factors are multipliers applied by ToUnit.Convert: 1127.5 ft times 1/1127.5 gives 1
            // s, and the same 1127.5 ft converted to Hz gives 1000.
            Conversions.Add(eSvUnits.ft, eSvUnits.s, 1 / SoundFeetPerSecond);
            Conversions.Add(eSvUnits.ft, eSvUnits.Hz, 1 / SoundFeetPerSecond * 1000.0);

            Conversions.Add(eSvUnits.m, eSvUnits.ft, FeetPerMeter);
            Conversions.Add(eSvUnits.m, eSvUnits.s, 1 / SoundMetersPerSecond);
            Conversions.Add(eSvUnits.m, eSvUnits.Hz, 1 / SoundMetersPerSecond * 1000.0);

            // These are the reciprocals of the ft and m rows above, so 2 s converts to 687.324 m
            // and back to 2 s apart from rounding.
            Conversions.Add(eSvUnits.s, eSvUnits.ft, SoundFeetPerSecond);
            Conversions.Add(eSvUnits.s, eSvUnits.m, SoundMetersPerSecond);
            Conversions.Add(eSvUnits.s, eSvUnits.Hz, 1000.0);

            Conversions.Add(eSvUnits.Hz, eSvUnits.ft, SoundFeetPerSecond * .001);
            Conversions.Add(eSvUnits.Hz, eSvUnits.m, SoundMetersPerSecond * .001);
            Conversions.Add(eSvUnits.Hz, eSvUnits.s, 1 / 1000.0);
        }
    }

    public class PowerSet
    {
        public double Power;
        public char Symbol;
        public PowerSet(double p, char s)
        {
            Power = p;
            Symbol = s;
        }

        /// <summary>
        /// Computes 10 raised to Power, e.g. 0.01 for the entry with Power -2.
        /// </summary>
        public double Pow()
        {
            return Math.Pow(10, Power);
        }

    }

    /// <summary>
    /// Stores table of unit conversion factors
    /// </summary>
    public class UnitConversionCollection : DictionaryBase
    {
        public UnitConversionCollection()
        {
            Dictionary.Clear();
        }

        /// <summary>
        /// Matches against each unit's display name, so after the static constructor renames dBO,
        /// "dB/Oct" parses to dBO while "dBO" no longer matches. string.Compare here is
        /// case-sensitive and culture-aware, and eSvUnits.none is returned when nothing matches.
        /// </summary>
        public eSvUnits Parse(string Name)
        {
            foreach (var unit in Collection)
                if (string.Compare(Name, ((FromUnit)unit).Name) == 0)
                    return ((FromUnit)unit).Type;

            return eSvUnits.none;
        }

        /// <summary>
        /// Splits the enum's ToString text on commas, so a combined value that ToString lists as
        /// several member names yields one display name per member, in that order.
        /// </summary>
        public string[] GetNames(eSvUnits UnitsSet)
        {
            string keyMask = UnitsSet.ToString();
            string[] keys = keyMask.Split(',');

            for (int i = 0; i < keys.Length; i++)
            {
                eSvUnits key = (eSvUnits)Enum.Parse(typeof(eSvUnits), keys[i].Trim());
                keys[i] = this[key].Name;
            }

            return keys;
        }

        public bool Contains(eSvUnits from, eSvUnits to)
        {
            if (from == to)
                return true;

            return Dictionary.Contains(from) && this[from].ToFactors.Contains(to);
        }

        /// <summary>
        /// Creates the FromUnit on the first factor added for a source unit and appends to it
        /// afterwards; adding the same from/to pair twice throws from ToUnitCollection.Add.
        /// </summary>
        public void Add(eSvUnits from, eSvUnits to, double dVal)
        {

            if (!Dictionary.Contains(from))
            {
                FromUnit FU = new FromUnit(from);
                FU.ToFactors.Add(new ToUnit(to, dVal));
                Dictionary[from] = FU;
            }
            else
            {
                ((FromUnit)Dictionary[from]).ToFactors.Add(new ToUnit(to, dVal));
            }


        }
        public FromUnit this[eSvUnits from]
        {
            get
            {
                return ((FromUnit)Dictionary[from]);
            }
        }
        /// <summary>
        /// Multiplies dVal by the stored factor, e.g. Convert(10, ft, m) gives 3.048. A missing
        /// source or target entry makes the Hashtable lookup return null, so the call throws
        /// NullReferenceException; it has no from == to shortcut like Contains.
        /// </summary>
        public double Convert(double dVal, eSvUnits from, eSvUnits to)
        {
            return this[from].ToFactors[to].Convert(dVal);
        }

        public System.Collections.ICollection Collection
        {
            get
            {
                return Dictionary.Values;
            }
        }
    }
    /// <summary>
    /// A Source unit has a collection of destination units, each holding 
    /// the factor for converting to that destination unit.
    /// </summary>
    public class FromUnit
    {
        #region data members
        public ToUnitCollection ToFactors;
        public eSvUnits Type;
        public eCollapseType Collapsible = eCollapseType.Both;
        private string _Name;
        #endregion

        #region constructors/destructors

        public FromUnit(eSvUnits type)
        {
            Type = type;
            this.ToFactors = new ToUnitCollection();
        }
        #endregion
        #region implement
        /// <summary>
        /// Falls back to the enum member name when no display name is set, so assigning null or an
        /// empty string restores the default name.
        /// </summary>
        public string Name
        {
            get
            {
                if (_Name != null && _Name.Length > 0)
                    return _Name;
                else
                    return Type.ToString();
            }
            set
            {
                _Name = value;
            }
        }
        #endregion
    }

    public class ToUnitCollection : System.Collections.DictionaryBase
    {
        public ToUnitCollection()
        {
            Dictionary.Clear();
        }

        public bool Contains(eSvUnits type)
        {
            return Dictionary.Contains(type);
        }

        public void Add(ToUnit t)
        {
            if (Contains(t.Type))
                throw new Exception("Can't add duplicate ToFactor");
            else
                Dictionary[t.Type] = t;
        }

        public ToUnit this[eSvUnits type]
        {
            get
            {
                return ((ToUnit)Dictionary[type]);
            }
        }

        public System.Collections.ICollection Collection
        {
            get
            {
                return Dictionary.Values;
            }
        }

    }
    /// <summary>
    /// A destination unit is a scale (or multiplicand) for converting a source unit to this unit
    /// </summary>
    public class ToUnit
    {
        public double Factor;
        public eSvUnits Type;
        public ToUnit(eSvUnits type, double toFactor)
        {
            Type = type;
            this.Factor = toFactor;
        }

        public double Convert(double dVal)
        {
            return (dVal * Factor);
        }
    }
}
