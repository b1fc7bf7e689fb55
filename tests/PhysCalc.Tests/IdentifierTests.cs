/*
 * Tests the calculator's nested environments and named items: variables, units, unit systems,
 * constants and functions are declared into an outer namespace context or an inner function
 * context, then found, read, listed, written and removed. Most tests build their contexts with the
 * Context helper, where an inner context takes the outer one as its parent, so lookups, trace
 * level and culture pass from outer to inner. The table test works on a bare NamedItemTable. The
 * last test steps the parser state through a function declaration and a command block.
 */
using System;
using System.Globalization;
using System.IO;
using PhysicalCalculator;
using PhysicalCalculator.Expression;
using PhysicalCalculator.Identifiers;
using PhysicalMeasure;
using Xunit;

namespace PhysCalc.Tests
{
    public class IdentifierTests
    {
        /// <summary>
        /// One metre, used as the value of most declared items; OneMetre.Add(OneMetre) gives the
        /// two-metre value that is assigned to the global g.
        /// </summary>
        private static readonly IPhysicalQuantity OneMetre = new PhysicalQuantity(1, PhysicalUnit.FromName("m"));

        /// <summary>
        /// Builds a CalculatorEnvironment under outer, which is null for a top-level context, and
        /// wraps it in an accessor; the tests pass the wrapped environment, reached through Target,
        /// as the outer of an inner context.
        /// </summary>
        private static CalculatorEnvironment_Accessor Context(CalculatorEnvironment outer, string name, EnvironmentKind kind)
        {
            return CalculatorEnvironment_Accessor.AttachShadow(new CalculatorEnvironment(outer, name, kind));
        }

        [Fact]
        public void VariablesLandInTheContextThatDeclaresThem()
        {
            // The function context is made after the outer trace level is set to High, and it
            // stores High as its own level; its default declaration environment starts as Global.
            CalculatorEnvironment_Accessor global = Context(null, "Global", EnvironmentKind_Accessor.NamespaceEnv);
            global.OutputTracelevel = TraceLevels_Accessor.High;
            CalculatorEnvironment_Accessor function = Context((CalculatorEnvironment)global.Target, "f", EnvironmentKind_Accessor.FunctionEnv);
            Assert.Equal(TraceLevels_Accessor.High, function._OutputTracelevel);
            Assert.Equal(VariableDeclarationEnvironment_Accessor.Global, function.DefaultDeclarationEnvironment);

            // g goes into the global table and l into the function's. VariableSet on g finds the
            // outer g and overwrites it with 2 m, and n, known nowhere, is declared in the global
            // context because of the Global default, as the later local lookup of n in global
            // shows.
            Assert.True(global.VariableSetLocal("g", OneMetre));
            Assert.True(function.VariableSetLocal("l", OneMetre));
            Assert.True(function.VariableSet("g", OneMetre.Add(OneMetre)));
            Assert.True(function.VariableSet("n", OneMetre));
            // Once the default is Local, a new name m is declared in the function context itself.
            function.DefaultDeclarationEnvironment = VariableDeclarationEnvironment_Accessor.Local;
            Assert.True(function.VariableSet("m", OneMetre));

            IEnvironment foundIn;
            INametableItem item;
            // FindIdentifier searches the function context and then its outer ones and reports the
            // context where g was found, the global one; the item's list string shows the new
            // value 2 m.
            Assert.True(function.FindIdentifier("g", out foundIn, out item));
            Assert.Same(global.Target, foundIn);
            Assert.Equal("var g = 2 m", item.ToListString("g"));
            // FindLocalIdentifier looks in one context only: n is in global and m in the function,
            // and l, declared in the function, is not seen from global.
            Assert.True(global.FindLocalIdentifier("n", out item));
            Assert.True(function.FindLocalIdentifier("m", out item));
            Assert.False(global.FindLocalIdentifier("l", out item));

            IPhysicalQuantity value;
            string resultLine = "";
            // A failed VariableGet returns false and sets resultLine to the error text. The
            // function context, reached through IEnvironment_Impl, reads the outer g's value of 2.
            Assert.False(global.VariableGet("l", out value, ref resultLine));
            Assert.Equal("Unknown variable 'l'", resultLine);
            IEnvironment_Impl environment = IEnvironment_Impl.AttachShadow(function.Target);
            Assert.True(environment.VariableGet("g", out value, ref resultLine));
            Assert.Equal(2, value.Value);

            // Both calls work on the same function context, so l is removed by the first and the
            // second returns false because l is already gone.
            Assert.True(function.RemoveLocalIdentifier("l"));
            Assert.False(environment.RemoveLocalIdentifier("l"));
            // ClearLocalIdentifiers empties the function's table, so m is no longer found there.
            Assert.True(function.ClearLocalIdentifiers());
            Assert.False(function.FindLocalIdentifier("m", out item));

            CalculatorEnvironment nameSpace;
            // FindNameSpace, called from the function context, finds the global context by its
            // name but does not return the function context for its own name f.
            Assert.True(function.FindNameSpace("Global", out nameSpace));
            Assert.Same(global.Target, nameSpace);
            Assert.False(function.FindNameSpace("f", out nameSpace));
        }

        [Fact]
        public void CultureFollowsTheFormatProviderKind()
        {
            // The inner function context starts with InheritedFormatProvider, so its culture
            // follows the outer one: invariant at first, then the current culture once the outer
            // switches to DefaultFormatProvider.
            CalculatorEnvironment_Accessor outer = Context(null, "Global", EnvironmentKind_Accessor.NamespaceEnv);
            CalculatorEnvironment_Accessor inner = Context((CalculatorEnvironment)outer.Target, "f", EnvironmentKind_Accessor.FunctionEnv);
            Assert.Equal(FormatProviderKind_Accessor.InheritedFormatProvider, inner.FormatProviderSrc);
            Assert.Same(CultureInfo.InvariantCulture, outer.CurrentCultureInfo);
            outer.FormatProviderSource = FormatProviderKind_Accessor.DefaultFormatProvider;
            Assert.Same(CultureInfo.CurrentCulture, inner.CurrentCultureInfo);
            // With its own source set to InvariantFormatProvider, the inner context is invariant
            // again even while the outer uses the current culture.
            inner.FormatProviderSource = FormatProviderKind_Accessor.InvariantFormatProvider;
            Assert.Same(CultureInfo.InvariantCulture, IEnvironment_Impl.AttachShadow(inner.Target).CurrentCultureInfo);
        }

        [Fact]
        public void UnitsAreDeclaredFoundAndConverted()
        {
            CalculatorEnvironment_Accessor global = Context(null, "Global", EnvironmentKind_Accessor.NamespaceEnv);
            INametableItem item;
            // SystemSet declares a unit system named Money in the global context and returns its
            // item, whose list string is the system command.
            Assert.True(global.SystemSet("Money", out item));
            NamedSystem_Accessor system = NamedSystem_Accessor.AttachShadow(item);
            Assert.Equal(IdentifierKind_Accessor.UnisSystem, system.Identifierkind);
            Assert.Equal("system Money", system.ToListString("Money"));

            // A unit with neither system nor defining quantity lists as a bare unit command. euro,
            // declared in Money, lists with the system prefix, its unit belongs to Money's unit
            // system, and its item records the global context.
            Assert.True(global.UnitSet(null, "apple", null, out item));
            Assert.Equal("unit apple", item.ToListString("apple"));
            Assert.True(global.UnitSet(system.UnitSystem, "euro", null, out item));
            NamedUnit_Accessor euro = NamedUnit_Accessor.AttachShadow(item);
            Assert.Equal("unit Money.euro", euro.ToListString("euro"));
            Assert.Same(system.UnitSystem, euro.pu.System);
            Assert.Same(global.Target, euro.Environment);
            // cent is defined as 0.01 euro, so its listing shows the definition, and
            // PhysicalUnit.Parse then finds this same unit object by name; dime is both in Money
            // and defined from euro, so its listing shows both.
            Assert.True(IEnvironment_Impl.AttachShadow(global.Target).UnitSet(null, "cent", new PhysicalQuantity(0.01, euro.pu), out item));
            NamedUnit_Accessor cent = NamedUnit_Accessor.AttachShadow(item);
            Assert.Equal(IdentifierKind_Accessor.Unit, cent.Identifierkind);
            Assert.Equal("unit cent = 0.01 euro", cent.ToListString("cent"));
            Assert.Same(cent.pu, PhysicalUnit.Parse("cent"));
            Assert.True(global.UnitSet(system.UnitSystem, "dime", new PhysicalQuantity(0.1, euro.pu), out item));
            Assert.Equal("unit Money.dime = 0.1 euro", item.ToListString("dime"));

            IPhysicalUnit unit;
            string resultLine = "";
            // UnitGet resolves declared units and known ones such as kg. 300 cent convert to 300 ×
            // 0.01 = 3 euro, compared to 12 decimal places, while kg has no conversion to euro and
            // ConvertTo returns null. An unknown name returns false and sets the error text.
            Assert.True(global.UnitGet("cent", out unit, ref resultLine));
            Assert.Equal(3, new PhysicalQuantity(300, unit).ConvertTo(euro.pu).Value, 12);
            Assert.True(global.UnitGet("kg", out unit, ref resultLine));
            Assert.Null(new PhysicalQuantity(1, unit).ConvertTo(euro.pu));
            Assert.False(global.UnitGet("dollar", out unit, ref resultLine));
            Assert.Equal("Unknown unit 'dollar'", resultLine);
            // Parse also returns the declared euro unit object itself.
            Assert.Same(euro.pu, PhysicalUnit.Parse("euro"));

            // MakeBaseUnit gives a unit with no system unless one is passed. MakeScaledUnit with
            // factor 1000 over metres turns 1.5 km into 1.5 × 1000 = 1500 m.
            IBaseUnit own = NamedUnit_Accessor.MakeBaseUnit("pear");
            Assert.Null(own.System);
            Assert.Same(system.UnitSystem, NamedUnit_Accessor.MakeBaseUnit("pound", system.UnitSystem).System);
            IConvertibleUnit km = NamedUnit_Accessor.MakeScaledUnit("km", null, PhysicalUnit.FromName("m"), 1000);
            Assert.Equal(1500, new PhysicalQuantity(1.5, km).ConvertTo(PhysicalUnit.FromName("m")).Value);
        }

        [Fact]
        public void TableRefusesATakenNameAndAMissingOne()
        {
            // On a fresh table AddItem refuses a name already present, while SetItem replaces the
            // item under x, so the later GetItem returns the constant.
            NamedItemTable_Accessor table = NamedItemTable_Accessor.AttachShadow(new NamedItemTable());
            NamedVariable variable = new NamedVariable(OneMetre, null);
            NamedConstant constant = new NamedConstant(OneMetre, null);
            Assert.True(table.AddItem("x", variable));
            Assert.False(table.AddItem("x", constant));
            Assert.True(table.SetItem("x", constant));
            INametableItem item;
            Assert.True(table.GetItem("x", out item));
            Assert.Same(constant, item);
            // Names that are not in the table make RemoveItem and GetItem return false.
            Assert.False(table.RemoveItem("y"));
            Assert.False(table.GetItem("y", out item));
            // ListItems writes one line per item, each ending in a newline, with the constant
            // marked by a trailing comment; an empty table lists as an empty string.
            Assert.Equal("var x = 1 m // constant" + Environment.NewLine, table.ListItems());
            Assert.True(table.ClearItems());
            Assert.Equal("", table.ListItems());

            // The constant, made with null as its second argument, reports the invariant culture.
            NamedConstant_Accessor constantAccessor = NamedConstant_Accessor.AttachShadow(constant);
            Assert.Equal(IdentifierKind_Accessor.Constant, constantAccessor.Identifierkind);
            Assert.Same(CultureInfo.InvariantCulture, constantAccessor.CultureInfo);
            Assert.Equal(IdentifierKind_Accessor.Variable, NamedVariable_Accessor.AttachShadow(variable).Identifierkind);
        }

        [Fact]
        public void ListingAndSavingWriteTheCommandsThatRecreateTheItems()
        {
            // Global is nested in Predefined, so the full listing runs from Predefined inward to
            // Global.
            CalculatorEnvironment_Accessor predefined = Context(null, "Predefined", EnvironmentKind_Accessor.NamespaceEnv);
            CalculatorEnvironment_Accessor global = Context((CalculatorEnvironment)predefined.Target, "Global", EnvironmentKind_Accessor.NamespaceEnv);
            global.FormatProviderSource = FormatProviderKind_Accessor.InvariantFormatProvider;
            global.VariableSetLocal("a", new PhysicalQuantity(2.5, PhysicalUnit.FromName("s")));
            string nl = Environment.NewLine;

            // With only the middle flag set, ListIdentifiers lists the global items under the
            // context header. With the first and third flags set, it lists the trace level and
            // format provider of each context and no items.
            Assert.Equal("Context Global:" + nl + "var a = 2.5 s" + nl, global.ListIdentifiers(false, true, false));
            Assert.Equal("Context Predefined:" + nl + "Tracelevel = Normal" + nl + "FormatProvider = InheritedFormatProvider" + nl
                + "Context Global:" + nl + "Tracelevel = Normal" + nl + "FormatProvider = InvariantFormatProvider" + nl,
                global.ListIdentifiers(true, false, true));
            // The context is itself a named item of kind Environment, and its list string is its
            // header.
            Assert.Equal(IdentifierKind_Accessor.Environment, global.Identifierkind);
            Assert.Equal("Context Global:", global.ToListString("Global"));

            INametableItem item;
            global.FindLocalIdentifier("a", out item);
            NamedVariable_Accessor variable = NamedVariable_Accessor.AttachShadow(item);
            Assert.Same(global.Target, variable.Environment);
            // Each writing path, through the variable accessor, INametableItem_Impl and
            // NametableItem_Accessor, writes the same declaration line under the name it is given.
            using (StringWriterStream file = new StringWriterStream())
            {
                variable.WriteToTextFile("a", file.Writer);
                INametableItem_Impl.AttachShadow(item).WriteToTextFile("b", file.Writer);
                NametableItem_Accessor.AttachShadow(item).WriteToTextFile("c", file.Writer);
                Assert.Equal("var a = 2.5 s" + nl + "var b = 2.5 s" + nl + "var c = 2.5 s" + nl, file.Text);
            }
        }

        [Fact]
        public void ParsingMembersKeepTheStateOfADeclaration()
        {
            CalculatorEnvironment_Accessor global = Context(null, "Global", EnvironmentKind_Accessor.NamespaceEnv);
            // f already names a variable, so beginning a function named f records that item as the
            // one to redefine and moves the state from ExecuteCommandLine to
            // ReadFunctionParameterList.
            global.VariableSetLocal("f", OneMetre);
            Assert.Equal(CommandParserState_Accessor.ExecuteCommandLine, global.ParseState);
            global.BeginParsingFunction("f");
            Assert.Equal(CommandParserState_Accessor.ReadFunctionParameterList, global.ParseState);
            Assert.Equal("f", global.FunctionToParseInfo.FunctionName);
            Assert.Equal(IdentifierKind_Accessor.Variable, global.FunctionToParseInfo.RedefineItem.Identifierkind);
            CalculatorEnvironment_Accessor.FunctionParseInfo info = CalculatorEnvironment_Accessor.FunctionParseInfo.AttachShadow(global.FunctionToParseInfo);
            Assert.Equal("f", info.FunctionName);
            // One command line is added as the function body. EndParsingFunction stores the
            // function under f, clears the parse info and returns to ExecuteCommandLine, and the
            // function then lists with that body.
            info.Function.Commands.Add("1 m");
            global.EndParsingFunction();
            Assert.Null(global.FunctionToParseInfo);
            Assert.Equal(CommandParserState_Accessor.ExecuteCommandLine, global.ParseState);
            IFunctionEvaluator function;
            Assert.True(global.FunctionFind("f", out function));
            Assert.Equal("func f() { 1 m }", function.ToListString("f"));

            // A command block begins with no commands and no inner blocks; ending it clears its
            // parse info and the state returns to ExecuteCommandLine.
            global.BeginParsingCommandBlock();
            Assert.Equal(CommandParserState_Accessor.ReadCommandBlock, global.ParseState);
            CalculatorEnvironment_Accessor.CommandBlockParseInfo blockInfo = CalculatorEnvironment_Accessor.CommandBlockParseInfo.AttachShadow(global.CommandBlockToParseInfo);
            Assert.Equal(0, blockInfo.InnerBlockCount);
            Assert.Empty(blockInfo.CommandBlock.Commands);
            global.EndParsingCommandBlock();
            Assert.Null(global.CommandBlockToParseInfo);
            Assert.Equal(CommandParserState_Accessor.ExecuteCommandLine, global.ParseState);
        }

        /// <summary>A StreamWriter over memory, for what an item writes to a text file.</summary>
        private sealed class StringWriterStream : IDisposable
        {
            /// <summary>
            /// The memory the writer writes into; Text reads it back.
            /// </summary>
            private readonly MemoryStream Stream = new MemoryStream();
            public readonly StreamWriter Writer;

            public StringWriterStream()
            {
                Writer = new StreamWriter(Stream);
            }

            public string Text
            {
                get
                {
                    // Flushing first moves text still buffered in the writer into the memory
                    // stream; any leading byte order mark is trimmed, so comparisons see only the
                    // written lines.
                    Writer.Flush();
                    return System.Text.Encoding.UTF8.GetString(Stream.ToArray()).TrimStart('\uFEFF');
                }
            }

            public void Dispose()
            {
                // Disposing the StreamWriter also closes the memory stream beneath it.
                Writer.Dispose();
            }
        }
    }
}
