/*
 * Defines the kinds of named items, the parser states and the interfaces through which the
 * calculator stores and evaluates named things. Every item in a name table can write itself back
 * as a command line through ToListString, which WriteToTextFile uses to save a table as text.
 * Variables, constants, unit systems and units are the concrete items; units declared without a
 * system are also gathered in one static system. NamedItemTable is the per-context dictionary from
 * name to item.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using PhysicalCalculator.Expression;
using PhysicalMeasure;

namespace PhysicalCalculator.Identifiers
{
    public enum IdentifierKind
    {
        Unknown,
        Environment,
        Constant,
        Variable,
        Function,
        UnisSystem,
        Unit
    }

    public enum EnvironmentKind
    {
        Unknown,
        NamespaceEnv,
        FunctionEnv
    }

    /// <summary>
    /// Chooses the context in which CalculatorEnvironment.VariableSet declares a variable that does
    /// not yet exist.
    /// </summary>
    public enum VariableDeclarationEnvironment
    {
        Unknown,
        Global,
        Outher,
        Local
    }

    /// <summary>
    /// ExecuteCommandLine means no declaration is open; the ReadFunction states follow the order in
    /// which ParseFunctionDeclaration reads a declaration.
    /// </summary>
    public enum CommandParserState
    {
        Unknown,
        ExecuteCommandLine,
        ReadFunctionParameterList,
        ReadFunctionParameters,
        ReadFunctionParameter,
        ReadFunctionParametersOptional,
        ReadFunctionBlock,
        ReadFunctionBody,
        ReadCommandBlock,
        ReadCommands
    }

    public interface INametableItem
    {
        IdentifierKind Identifierkind { get; }
        string ToListString(string name);
        void WriteToTextFile(string name, StreamWriter file);
    }

    public interface IEvaluator
    {
        bool Evaluate(CalculatorEnvironment localContext, out IPhysicalQuantity result, ref string resultLine);
    }

    public interface ICommands
    {
        List<string> Commands { get; set; }
    }

    /// <summary>
    /// The new members hide the base interface's, so one public Commands and Evaluate in a class
    /// serve both interfaces.
    /// </summary>
    public interface ICommandsEvaluator : ICommands, IEvaluator
    {
        new List<string> Commands { get; set; }
        new bool Evaluate(CalculatorEnvironment localContext, out IPhysicalQuantity result, ref string resultLine);
    }

    public interface IFunctionEvaluator : INametableItem
    {
        new IdentifierKind Identifierkind { get; }
        new string ToListString(string name);
        new void WriteToTextFile(string name, StreamWriter file);
        List<PhysicalQuantityFunctionParam> Parameterlist { get; }
        string ParameterlistStr();
        void ParamListAdd(PhysicalQuantityFunctionParam parameter);
        bool Evaluate(CalculatorEnvironment localContext, List<IPhysicalQuantity> parameterlist, out IPhysicalQuantity functionResult, ref string resultLine);
    }

    public interface IFunctionCommandsEvaluator : IFunctionEvaluator, ICommands
    {
        new IdentifierKind Identifierkind { get; }
        new string ToListString(string name);
        new void WriteToTextFile(string name, StreamWriter file);
        new List<PhysicalQuantityFunctionParam> Parameterlist { get; }
        new string ParameterlistStr();
        new void ParamListAdd(PhysicalQuantityFunctionParam parameter);
        new bool Evaluate(CalculatorEnvironment localContext, List<IPhysicalQuantity> parameterlist, out IPhysicalQuantity functionResult, ref string resultLine);
        new List<string> Commands { get; set; }
    }

    public class PhysicalQuantityFunctionParam
    {
        public string Name;
        /// <summary>The unit that the argument is converted to; null when the parameter takes any unit.</summary>
        public IPhysicalUnit Unit;

        public PhysicalQuantityFunctionParam(string name, IPhysicalUnit unit)
        {
            Name = name;
            Unit = unit;
        }
    }

    public abstract class NametableItem : INametableItem
    {
        public abstract IdentifierKind Identifierkind { get; }

        /// <summary>The command that recreates this item under that name.</summary>
        public abstract string ToListString(string name);

        public void WriteToTextFile(string name, StreamWriter file)
        {
            // Writes one line per item, so a saved table is a sequence of commands.
            file.WriteLine(ToListString(name));
        }
    }

    public class NamedVariable : NametableItem
    {
        public IPhysicalQuantity pq;
        public IEnvironment Environment;

        public NamedVariable(IPhysicalQuantity somephysicalquantity, IEnvironment environment)
        {
            pq = somephysicalquantity;
            Environment = environment;
        }

        public override IdentifierKind Identifierkind
        {
            get { return IdentifierKind.Variable; }
        }

        /// <summary>
        /// Follows the owning context's current culture at the time of listing; an item without a
        /// context uses the invariant culture.
        /// </summary>
        public CultureInfo CultureInfo
        {
            get { return Environment != null ? Environment.CurrentCultureInfo : CultureInfo.InvariantCulture; }
        }

        public override string ToListString(string name)
        {
            // For example "var x = 3 m", with the number formatted in that culture.
            return "var " + name + " = " + pq.ToString(CultureInfo);
        }
    }

    public class NamedConstant : NamedVariable
    {
        public NamedConstant(IPhysicalQuantity somephysicalquantity, IEnvironment environment)
            : base(somephysicalquantity, environment)
        {
        }

        public override IdentifierKind Identifierkind
        {
            get { return IdentifierKind.Constant; }
        }

        public override string ToListString(string name)
        {
            // The marker is appended after the value, so the line still reads as a variable
            // declaration.
            return base.ToListString(name) + " // constant";
        }
    }

    public class NamedSystem : NametableItem
    {
        public IUnitSystem UnitSystem;

        public NamedSystem(string name)
        {
            // Each system item creates its own new unit system of that name.
            UnitSystem = new UnitSystem(name);
        }

        public override IdentifierKind Identifierkind
        {
            get { return IdentifierKind.UnisSystem; }
        }

        public override string ToListString(string name)
        {
            return "system " + name;
        }
    }

    public class NamedUnit : NametableItem
    {
        /// <summary>Holds the units declared without a unit system, so that unit text (a parameter's unit) finds them too.</summary>
        private static readonly IUnitSystem UnitsWithoutSystem = new UnitSystem("Units declared without a system");

        public IPhysicalUnit pu;
        public IEnvironment Environment;

        /// <summary>A base unit when no value is given, else a unit scaled from the value's unit.</summary>
        public NamedUnit(IUnitSystem unitSystem, string name, IPhysicalQuantity physicalQuantity, IEnvironment environment)
        {
            Environment = environment;
            if (physicalQuantity == null)
            {
                pu = MakeBaseUnit(name, unitSystem);
            }
            else
            {
                // The value's number becomes the scale factor and its unit the primary unit, so
                // "1000 m" makes a unit of 1000 metres.
                pu = MakeScaledUnit(name, unitSystem, physicalQuantity.Unit, physicalQuantity.Value);
            }
            if (unitSystem == null)
            {
                UnitsWithoutSystem.AddUnit(pu);
            }
        }

        public static IBaseUnit MakeBaseUnit(string name)
        {
            return MakeBaseUnit(name, null);
        }

        public static IBaseUnit MakeBaseUnit(string name, IUnitSystem unitSystem)
        {
            return new BaseUnit(unitSystem, name);
        }

        public static IConvertibleUnit MakeScaledUnit(string name, IUnitSystem unitSystem, IPhysicalUnit primaryUnit, double scaleFactor)
        {
            return new ConvertibleUnit(name, unitSystem, primaryUnit, scaleFactor);
        }

        public override IdentifierKind Identifierkind
        {
            get { return IdentifierKind.Unit; }
        }

        public override string ToListString(string name)
        {
            // A unit with a system is listed with the system name as a prefix.
            string unitName = pu.System != null ? pu.System.Name + "." + name : name;
            IConvertibleUnit scaledUnit = pu as IConvertibleUnit;
            if (scaledUnit != null)
            {
                CultureInfo culture = Environment != null ? Environment.CurrentCultureInfo : CultureInfo.InvariantCulture;
                // Writes the scale factor and primary unit back as a quantity, so a scaled unit
                // lists as "unit name = 1000 m" and a base unit only as "unit name".
                return "unit " + unitName + " = " + new PhysicalQuantity(scaledUnit.ScaleFactor, scaledUnit.PrimaryUnit).ToString(culture);
            }
            return "unit " + unitName;
        }
    }

    public class NamedItemTable : Dictionary<string, INametableItem>
    {
        public bool AddItem(string itemName, INametableItem itemValue)
        {
            // Refuses a name that is already present, while SetItem overwrites it.
            if (ContainsKey(itemName))
            {
                return false;
            }
            Add(itemName, itemValue);
            return true;
        }

        public bool SetItem(string itemName, INametableItem itemValue)
        {
            this[itemName] = itemValue;
            return true;
        }

        /// <summary>The items that stay are added anew, so that a later item does not take the removed one's place.</summary>
        public bool RemoveItem(string itemName)
        {
            // The table is rebuilt even when the name is absent; the result then is false.
            List<KeyValuePair<string, INametableItem>> rest = this.Where(item => item.Key != itemName).ToList();
            bool removed = Remove(itemName);
            Clear();
            rest.ForEach(item => Add(item.Key, item.Value));
            return removed;
        }

        public bool ClearItems()
        {
            Clear();
            return true;
        }

        public bool GetItem(string itemName, out INametableItem itemValue)
        {
            return TryGetValue(itemName, out itemValue);
        }

        public string ListItems()
        {
            StringBuilder list = new StringBuilder();
            // Items come out in the dictionary's enumeration order.
            foreach (KeyValuePair<string, INametableItem> item in this)
            {
                list.AppendLine(item.Value.ToListString(item.Key));
            }
            return list.ToString();
        }
    }
}
