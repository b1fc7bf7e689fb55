// Stand-in for the PhysicalMeasure units library, which no registry serves. It is a small working
// replacement written from what PhysCalc calls: units are products of base units with integer
// exponents times a scale, unit systems know their units by name, and quantities calculate,
// compare and convert for real.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PhysicalMeasure
{
    public interface IUnitSystem
    {
        string Name { get; }
        IPhysicalUnit UnitFromName(string unitName);
        void AddUnit(IPhysicalUnit unit);
    }

    public interface IPhysicalUnit
    {
        string Name { get; }
        IUnitSystem System { get; }
        /// <summary>The exponent of each base unit in the dimension of this unit.</summary>
        IDictionary<IBaseUnit, int> Exponents { get; }
        /// <summary>The size of this unit as a multiple of the product of its base units.</summary>
        double BaseFactor { get; }
        bool IsDimensionless { get; }
        bool SameDimension(IPhysicalUnit other);
        IPhysicalUnit Multiply(IPhysicalUnit other);
        IPhysicalUnit Divide(IPhysicalUnit other);
        IPhysicalUnit Pow(int exponent);
        IPhysicalUnit Root(int exponent);
    }

    public interface IBaseUnit : IPhysicalUnit
    {
    }

    public interface IConvertibleUnit : IPhysicalUnit
    {
        IPhysicalUnit PrimaryUnit { get; }
        double ScaleFactor { get; }
    }

    public interface IPhysicalQuantity : IComparable<IPhysicalQuantity>
    {
        double Value { get; }
        IPhysicalUnit Unit { get; }
        /// <summary>The same quantity in another unit of the same dimension; null when the dimensions differ.</summary>
        IPhysicalQuantity ConvertTo(IPhysicalUnit unit);
        IPhysicalQuantity Add(IPhysicalQuantity other);
        IPhysicalQuantity Subtract(IPhysicalQuantity other);
        IPhysicalQuantity Multiply(IPhysicalQuantity other);
        IPhysicalQuantity Divide(IPhysicalQuantity other);
        IPhysicalQuantity Pow(int exponent);
        IPhysicalQuantity Root(int exponent);
        string ToString(IFormatProvider formatProvider);
    }

    public class UnitSystem : IUnitSystem
    {
        /// <summary>Every unit system made so far; unit text is parsed from the names of their units.</summary>
        public static readonly List<IUnitSystem> KnownSystems = new List<IUnitSystem>();

        public static readonly UnitSystem SI = MakeSI();

        private readonly List<IPhysicalUnit> units = new List<IPhysicalUnit>();

        public UnitSystem(string name)
        {
            Name = name;
            KnownSystems.Add(this);
        }

        public string Name { get; private set; }

        public IPhysicalUnit UnitFromName(string unitName)
        {
            return units.FirstOrDefault(u => u.Name == unitName);
        }

        /// <summary>Adds a unit; one of the same name that the system had is replaced.</summary>
        public void AddUnit(IPhysicalUnit unit)
        {
            units.RemoveAll(u => u.Name == unit.Name);
            units.Add(unit);
        }

        private static UnitSystem MakeSI()
        {
            UnitSystem si = new UnitSystem("SI");
            foreach (string name in new string[] { "m", "kg", "s", "A", "K", "mol", "cd" })
            {
                new BaseUnit(si, name);
            }
            return si;
        }
    }

    public abstract class PhysicalUnit : IPhysicalUnit
    {
        public static readonly IPhysicalUnit Dimensionless = new ProductUnit(new List<KeyValuePair<IPhysicalUnit, int>>());

        public abstract string Name { get; }
        public virtual IUnitSystem System { get { return null; } }
        public abstract IDictionary<IBaseUnit, int> Exponents { get; }
        public abstract double BaseFactor { get; }

        public bool IsDimensionless
        {
            get { return Exponents.Count == 0; }
        }

        public bool SameDimension(IPhysicalUnit other)
        {
            IDictionary<IBaseUnit, int> mine = Exponents;
            IDictionary<IBaseUnit, int> others = other.Exponents;
            return mine.Count == others.Count && mine.All(e => others.ContainsKey(e.Key) && others[e.Key] == e.Value);
        }

        public IPhysicalUnit Multiply(IPhysicalUnit other)
        {
            return ProductUnit.Combine(Factors(this, 1).Concat(Factors(other, 1)));
        }

        public IPhysicalUnit Divide(IPhysicalUnit other)
        {
            return ProductUnit.Combine(Factors(this, 1).Concat(Factors(other, -1)));
        }

        public IPhysicalUnit Pow(int exponent)
        {
            return ProductUnit.Combine(Factors(this, exponent));
        }

        public IPhysicalUnit Root(int exponent)
        {
            List<KeyValuePair<IPhysicalUnit, int>> factors = Factors(this, 1).ToList();
            if (exponent == 0 || factors.Any(f => f.Value % exponent != 0))
            {
                throw new ArgumentException("The unit " + Name + " has no whole root of degree " + exponent);
            }
            return ProductUnit.Combine(factors.Select(f => new KeyValuePair<IPhysicalUnit, int>(f.Key, f.Value / exponent)));
        }

        public override string ToString()
        {
            return Name;
        }

        private static IEnumerable<KeyValuePair<IPhysicalUnit, int>> Factors(IPhysicalUnit unit, int exponent)
        {
            ProductUnit product = unit as ProductUnit;
            if (product == null)
            {
                return new KeyValuePair<IPhysicalUnit, int>[] { new KeyValuePair<IPhysicalUnit, int>(unit, exponent) };
            }
            return product.Factors.Select(f => new KeyValuePair<IPhysicalUnit, int>(f.Key, f.Value * exponent));
        }

        /// <summary>A unit of a known unit system by its name, or null; newer systems are searched first.</summary>
        public static IPhysicalUnit FromName(string unitName)
        {
            return Enumerable.Reverse(UnitSystem.KnownSystems).Select(s => s.UnitFromName(unitName)).FirstOrDefault(u => u != null);
        }

        /// <summary>
        /// Parses unit text such as km/h, m/s2, kg·m2/s2 or m^2 from the names of known units; null
        /// when a name is not known.
        /// </summary>
        public static IPhysicalUnit Parse(string unitText)
        {
            IPhysicalUnit result = Dimensionless;
            string[] parts = unitText.Split('/');
            for (int i = 0; i < parts.Length; i++)
            {
                foreach (string factor in parts[i].Split(new char[] { '·', '*', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string name = factor.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '-', '^');
                    string exponentText = factor.Substring(name.Length).TrimStart('^');
                    int exponent = 1;
                    IPhysicalUnit unit = FromName(name);
                    if (unit == null || (exponentText.Length > 0 && !int.TryParse(exponentText, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out exponent)))
                    {
                        return null;
                    }
                    result = i == 0 ? result.Multiply(unit.Pow(exponent)) : result.Divide(unit.Pow(exponent));
                }
            }
            return result;
        }
    }

    public class BaseUnit : PhysicalUnit, IBaseUnit
    {
        private readonly string name;
        private readonly IUnitSystem system;

        public BaseUnit(IUnitSystem unitSystem, string unitName)
        {
            name = unitName;
            system = unitSystem;
            if (unitSystem != null)
            {
                unitSystem.AddUnit(this);
            }
        }

        public override string Name { get { return name; } }
        public override IUnitSystem System { get { return system; } }
        public override IDictionary<IBaseUnit, int> Exponents { get { return new Dictionary<IBaseUnit, int> { { this, 1 } }; } }
        public override double BaseFactor { get { return 1; } }
    }

    public class ConvertibleUnit : PhysicalUnit, IConvertibleUnit
    {
        private readonly string name;
        private readonly IUnitSystem system;

        public ConvertibleUnit(string unitName, IUnitSystem unitSystem, IPhysicalUnit primaryUnit, double scaleFactor)
        {
            name = unitName;
            system = unitSystem;
            PrimaryUnit = primaryUnit;
            ScaleFactor = scaleFactor;
            if (unitSystem != null)
            {
                unitSystem.AddUnit(this);
            }
        }

        public IPhysicalUnit PrimaryUnit { get; private set; }
        public double ScaleFactor { get; private set; }
        public override string Name { get { return name; } }
        public override IUnitSystem System { get { return system; } }
        public override IDictionary<IBaseUnit, int> Exponents { get { return PrimaryUnit.Exponents; } }
        public override double BaseFactor { get { return ScaleFactor * PrimaryUnit.BaseFactor; } }
    }

    /// <summary>A product of named units with integer exponents, such as m/s2.</summary>
    public class ProductUnit : PhysicalUnit
    {
        public ProductUnit(List<KeyValuePair<IPhysicalUnit, int>> factors)
        {
            Factors = factors;
        }

        public List<KeyValuePair<IPhysicalUnit, int>> Factors { get; private set; }

        /// <summary>Merges the exponents of equal units; a single unit to the power 1 is that unit itself.</summary>
        public static IPhysicalUnit Combine(IEnumerable<KeyValuePair<IPhysicalUnit, int>> factors)
        {
            List<KeyValuePair<IPhysicalUnit, int>> merged = new List<KeyValuePair<IPhysicalUnit, int>>();
            foreach (KeyValuePair<IPhysicalUnit, int> factor in factors)
            {
                int index = merged.FindIndex(f => f.Key == factor.Key);
                int exponent = factor.Value + (index >= 0 ? merged[index].Value : 0);
                if (index >= 0)
                {
                    merged.RemoveAt(index);
                }
                if (exponent != 0)
                {
                    merged.Insert(index >= 0 ? index : merged.Count, new KeyValuePair<IPhysicalUnit, int>(factor.Key, exponent));
                }
            }
            if (merged.Count == 1 && merged[0].Value == 1)
            {
                return merged[0].Key;
            }
            return new ProductUnit(merged);
        }

        public override string Name
        {
            get
            {
                StringBuilder text = new StringBuilder(string.Join("·", Factors.Where(f => f.Value > 0).Select(f => FactorText(f.Key, f.Value))));
                List<KeyValuePair<IPhysicalUnit, int>> denominator = Factors.Where(f => f.Value < 0).ToList();
                if (denominator.Count > 0)
                {
                    text.Append("/" + string.Join("·", denominator.Select(f => FactorText(f.Key, -f.Value))));
                }
                return text.ToString();
            }
        }

        public override IDictionary<IBaseUnit, int> Exponents
        {
            get
            {
                Dictionary<IBaseUnit, int> exponents = new Dictionary<IBaseUnit, int>();
                foreach (KeyValuePair<IPhysicalUnit, int> factor in Factors)
                {
                    foreach (KeyValuePair<IBaseUnit, int> e in factor.Key.Exponents)
                    {
                        int exponent = (exponents.ContainsKey(e.Key) ? exponents[e.Key] : 0) + e.Value * factor.Value;
                        exponents[e.Key] = exponent;
                        if (exponent == 0)
                        {
                            exponents.Remove(e.Key);
                        }
                    }
                }
                return exponents;
            }
        }

        public override double BaseFactor
        {
            get { return Factors.Aggregate(1.0, (product, f) => product * Math.Pow(f.Key.BaseFactor, f.Value)); }
        }

        private static string FactorText(IPhysicalUnit unit, int exponent)
        {
            return exponent == 1 ? unit.Name : unit.Name + exponent.ToString(CultureInfo.InvariantCulture);
        }
    }

    public class PhysicalQuantity : IPhysicalQuantity
    {
        public PhysicalQuantity(double value, IPhysicalUnit unit)
        {
            Value = value;
            Unit = unit ?? PhysicalUnit.Dimensionless;
        }

        public double Value { get; private set; }
        public IPhysicalUnit Unit { get; private set; }

        public IPhysicalQuantity ConvertTo(IPhysicalUnit unit)
        {
            if (!Unit.SameDimension(unit))
            {
                return null;
            }
            return new PhysicalQuantity(Value * Unit.BaseFactor / unit.BaseFactor, unit);
        }

        public IPhysicalQuantity Add(IPhysicalQuantity other)
        {
            return new PhysicalQuantity(Value + InMyUnit(other).Value, Unit);
        }

        public IPhysicalQuantity Subtract(IPhysicalQuantity other)
        {
            return new PhysicalQuantity(Value - InMyUnit(other).Value, Unit);
        }

        public IPhysicalQuantity Multiply(IPhysicalQuantity other)
        {
            return new PhysicalQuantity(Value * other.Value, Unit.Multiply(other.Unit));
        }

        public IPhysicalQuantity Divide(IPhysicalQuantity other)
        {
            return new PhysicalQuantity(Value / other.Value, Unit.Divide(other.Unit));
        }

        public IPhysicalQuantity Pow(int exponent)
        {
            return new PhysicalQuantity(Math.Pow(Value, exponent), Unit.Pow(exponent));
        }

        public IPhysicalQuantity Root(int exponent)
        {
            IPhysicalUnit unit = Unit.Root(exponent);
            double root = Math.Pow(Math.Abs(Value), 1.0 / exponent);
            if (Value < 0 && exponent % 2 == 0)
            {
                throw new ArgumentException("A negative value has no root of degree " + exponent);
            }
            return new PhysicalQuantity(Value < 0 ? -root : root, unit);
        }

        public int CompareTo(IPhysicalQuantity other)
        {
            return Value.CompareTo(InMyUnit(other).Value);
        }

        public string ToString(IFormatProvider formatProvider)
        {
            string valueText = Value.ToString(formatProvider);
            return Unit.Name.Length == 0 ? valueText : valueText + " " + Unit.Name;
        }

        public override string ToString()
        {
            return ToString(CultureInfo.InvariantCulture);
        }

        private IPhysicalQuantity InMyUnit(IPhysicalQuantity other)
        {
            IPhysicalQuantity converted = other.ConvertTo(Unit);
            if (converted == null)
            {
                throw new ArgumentException("The unit " + other.Unit.Name + " is not of the dimension of " + Unit.Name);
            }
            return converted;
        }
    }
}
