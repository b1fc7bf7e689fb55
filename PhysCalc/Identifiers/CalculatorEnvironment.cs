/*
 * Scopes for names in the calculator: each context has its own name table and an optional outer
 * context, and lookups walk outward from the innermost context, so inner names hide outer ones.
 * Each context also holds the parse state of a function or command block declaration that spans
 * several lines, which the function parser advances and which BeginParsingFunction and
 * EndParsingFunction open and close. New variables are placed by a per-context rule, and the
 * culture used for output can be inherited from outer contexts. ListIdentifiers prints the chain
 * from the outermost context inward.
 */
using System;
using System.Globalization;
using System.Text;
using PhysicalCalculator.CommandBlock;
using PhysicalCalculator.Expression;
using PhysicalCalculator.Function;
using PhysicalMeasure;

namespace PhysicalCalculator.Identifiers
{
    public class CalculatorEnvironment : NametableItem, IEnvironment
    {
        /// <summary>
        /// Progress of an open function declaration; RedefineItem is whatever was stored locally
        /// under the name when parsing began.
        /// </summary>
        public class FunctionParseInfo
        {
            public IFunctionCommandsEvaluator Function;
            public string FunctionName;
            public INametableItem RedefineItem;
            public int InnerBlockCount;
        }

        public class CommandBlockParseInfo
        {
            public ICommandsEvaluator CommandBlock;
            public int InnerBlockCount;
        }

        public string Name = null;
        public EnvironmentKind environmentkind = EnvironmentKind.Unknown;
        public CalculatorEnvironment OuterContext = null;
        /// <summary>
        /// Read only from the context on which VariableSet is called; it is not inherited from
        /// outer contexts.
        /// </summary>
        public VariableDeclarationEnvironment DefaultDeclarationEnvironment = VariableDeclarationEnvironment.Global;
        public NamedItemTable NamedItems = new NamedItemTable();
        public CommandParserState ParseState = CommandParserState.ExecuteCommandLine;
        public FunctionParseInfo FunctionToParseInfo = null;
        public CommandBlockParseInfo CommandBlockToParseInfo = null;
        protected TraceLevels _OutputTracelevel = TraceLevels.Normal;
        /// <summary>
        /// Inherited by default, so the culture follows the outer contexts until one sets another
        /// source.
        /// </summary>
        protected FormatProviderKind FormatProviderSrc = FormatProviderKind.InheritedFormatProvider;

        public CalculatorEnvironment(CalculatorEnvironment outerContext, string name, EnvironmentKind environmentKind)
        {
            OuterContext = outerContext;
            Name = name;
            environmentkind = environmentKind;
            if (outerContext != null)
            {
                // The trace level is copied once at construction, so later changes to the outer
                // context do not reach an existing inner one.
                _OutputTracelevel = outerContext.OutputTracelevel;
            }
        }

        public TraceLevels OutputTracelevel
        {
            get { return _OutputTracelevel; }
            set { _OutputTracelevel = value; }
        }

        public FormatProviderKind FormatProviderSource
        {
            get { return FormatProviderSrc; }
            set { FormatProviderSrc = value; }
        }

        public CultureInfo CurrentCultureInfo
        {
            get
            {
                switch (FormatProviderSrc)
                {
                    case FormatProviderKind.DefaultFormatProvider:
                        return CultureInfo.CurrentCulture;
                    case FormatProviderKind.InheritedFormatProvider:
                        // Walks outward until a context with another source is found; a chain that
                        // inherits all the way to the top gives the invariant culture.
                        return OuterContext != null ? OuterContext.CurrentCultureInfo : CultureInfo.InvariantCulture;
                    default:
                        return CultureInfo.InvariantCulture;
                }
            }
        }

        public override IdentifierKind Identifierkind
        {
            get { return IdentifierKind.Environment; }
        }

        public override string ToListString(string name)
        {
            return "Context " + name + ":";
        }

        public bool SetLocalIdentifier(string identifierName, INametableItem item)
        {
            return NamedItems.SetItem(identifierName, item);
        }

        public bool FindLocalIdentifier(string identifierName, out INametableItem item)
        {
            return NamedItems.GetItem(identifierName, out item);
        }

        public bool FindIdentifier(string identifierName, out IEnvironment foundInContext, out INametableItem item)
        {
            // The innermost match wins, so a local name hides an outer item of any kind with the
            // same name.
            for (CalculatorEnvironment context = this; context != null; context = context.OuterContext)
            {
                if (context.FindLocalIdentifier(identifierName, out item))
                {
                    foundInContext = context;
                    return true;
                }
            }
            foundInContext = null;
            item = null;
            return false;
        }

        public bool RemoveLocalIdentifier(string identifierName)
        {
            return NamedItems.RemoveItem(identifierName);
        }

        public bool ClearLocalIdentifiers()
        {
            return NamedItems.ClearItems();
        }

        public bool FindNameSpace(string nameSpaceName, out CalculatorEnvironment context)
        {
            // When no namespace matches, the loop ends with context set to null.
            for (context = this; context != null; context = context.OuterContext)
            {
                if (context.environmentkind == EnvironmentKind.NamespaceEnv && context.Name == nameSpaceName)
                {
                    return true;
                }
            }
            return false;
        }

        public bool FunctionFind(string functionName, out IFunctionEvaluator functionEvaluator)
        {
            IEnvironment context;
            INametableItem item;
            // The first item found with the name is used, so a local non-function item hides an
            // outer function of that name, and the result is false.
            FindIdentifier(functionName, out context, out item);
            functionEvaluator = item as IFunctionEvaluator;
            return functionEvaluator != null;
        }

        public bool SystemSet(string systemName, out INametableItem systemItem)
        {
            systemItem = new NamedSystem(systemName);
            return SetLocalIdentifier(systemName, systemItem);
        }

        public bool UnitSet(IUnitSystem unitSystem, string unitName, IPhysicalQuantity unitValue, out INametableItem unitItem)
        {
            unitItem = new NamedUnit(unitSystem, unitName, unitValue, this);
            return SetLocalIdentifier(unitName, unitItem);
        }

        public bool UnitGet(string unitName, out IPhysicalUnit unitValue, ref string resultLine)
        {
            IEnvironment context;
            INametableItem item;
            FindIdentifier(unitName, out context, out item);
            NamedUnit namedUnit = item as NamedUnit;
            // Without a NamedUnit under the name, including when the name belongs to another kind
            // of item, the unit is looked up by name in the library.
            unitValue = namedUnit != null ? namedUnit.pu : PhysicalUnit.FromName(unitName);
            if (unitValue == null)
            {
                resultLine = "Unknown unit '" + unitName + "'";
            }
            return unitValue != null;
        }

        public bool VariableGet(string variableName, out IPhysicalQuantity variableValue, ref string resultLine)
        {
            IEnvironment context;
            INametableItem item;
            FindIdentifier(variableName, out context, out item);
            NamedVariable variable = item as NamedVariable;
            variableValue = variable != null ? variable.pq : null;
            if (variable == null)
            {
                // Names the kind when another item owns the name, as in "'f' is a Function, not a
                // variable".
                resultLine = item == null ? "Unknown variable '" + variableName + "'" : "'" + variableName + "' is a " + item.Identifierkind + ", not a variable";
            }
            return variable != null;
        }

        public bool VariableSetLocal(string variableName, IPhysicalQuantity variableValue)
        {
            // Replaces any item of the name in this context with a new variable owned by this
            // context.
            return SetLocalIdentifier(variableName, new NamedVariable(variableValue, this));
        }

        public bool VariableSet(string variableName, IPhysicalQuantity variableValue)
        {
            IEnvironment context;
            INametableItem item;
            // Only an existing item of kind Variable is updated, in the context that holds it; a
            // constant or another kind falls through to a new declaration.
            if (FindIdentifier(variableName, out context, out item) && item.Identifierkind == IdentifierKind.Variable)
            {
                return ((CalculatorEnvironment)context).VariableSetLocal(variableName, variableValue);
            }
            CalculatorEnvironment declarationContext = this;
            // Global climbs to the nearest namespace context, or the outermost one if there is
            // none; Outher uses the immediate outer context; any other setting declares here. A
            // function context inside namespace "global" with Global thus declares in "global".
            if (DefaultDeclarationEnvironment == VariableDeclarationEnvironment.Global)
            {
                while (declarationContext.environmentkind != EnvironmentKind.NamespaceEnv && declarationContext.OuterContext != null)
                {
                    declarationContext = declarationContext.OuterContext;
                }
            }
            else if (DefaultDeclarationEnvironment == VariableDeclarationEnvironment.Outher && OuterContext != null)
            {
                declarationContext = OuterContext;
            }
            return declarationContext.VariableSetLocal(variableName, variableValue);
        }

        public void BeginParsingFunction(string functionName)
        {
            INametableItem redefineItem;
            // The current local item of the name, if any, is recorded before the new function
            // replaces it.
            FindLocalIdentifier(functionName, out redefineItem);
            FunctionToParseInfo = new FunctionParseInfo();
            FunctionToParseInfo.FunctionName = functionName;
            FunctionToParseInfo.Function = new PhysicalQuantityCommandsFunction(functionName);
            FunctionToParseInfo.RedefineItem = redefineItem;
            ParseState = CommandParserState.ReadFunctionParameterList;
        }

        public void EndParsingFunction()
        {
            if (FunctionToParseInfo != null)
            {
                // Stores the finished function in this context, overwriting any local item of the
                // same name.
                SetLocalIdentifier(FunctionToParseInfo.FunctionName, FunctionToParseInfo.Function);
                FunctionToParseInfo = null;
            }
            ParseState = CommandParserState.ExecuteCommandLine;
        }

        public void BeginParsingCommandBlock()
        {
            CommandBlockToParseInfo = new CommandBlockParseInfo();
            CommandBlockToParseInfo.CommandBlock = new PhysicalQuantityCommandsBlock();
            CommandBlockToParseInfo.InnerBlockCount = 0;
            ParseState = CommandParserState.ReadCommandBlock;
        }

        public void EndParsingCommandBlock()
        {
            // Discards the block info without storing anything; running the block is left to
            // whoever read it.
            CommandBlockToParseInfo = null;
            ParseState = CommandParserState.ExecuteCommandLine;
        }

        /// <summary>Lists the outer contexts first, then this one.</summary>
        public string ListIdentifiers(bool forceListContextName = false, bool listNamedItems = false, bool listSettings = false)
        {
            StringBuilder list = new StringBuilder();
            if (OuterContext != null)
            {
                // Recursion on the outer context first makes the output run from the outermost
                // context inward.
                list.Append(OuterContext.ListIdentifiers(forceListContextName, listNamedItems, listSettings));
            }
            bool hasItems = listNamedItems && NamedItems.Count > 0;
            // A context's header line appears only when forced or when it has items to list.
            if (forceListContextName || hasItems)
            {
                list.AppendLine(ToListString(Name));
            }
            if (hasItems)
            {
                list.Append(NamedItems.ListItems());
            }
            if (listSettings)
            {
                list.AppendLine("Tracelevel = " + OutputTracelevel);
                list.AppendLine("FormatProvider = " + FormatProviderSource);
            }
            return list.ToString();
        }
    }
}
