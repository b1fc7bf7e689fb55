/*
 * Runs an interactive calculator for physical quantities. Each command line from the reader is
 * dispatched on its leading keyword to declare variables, units, functions or blocks, to change
 * settings, to manage files or to list identifiers; any other line is evaluated as an expression,
 * and its value is written through the ResultWriter. Names live in nested environments: a
 * predefined one holding pi, e, Pow, Root, Min and Max, a global one inside it, and local ones for
 * function and block bodies. The parse state of the current environment decides whether a line
 * continues an open function declaration or block. Function and block bodies run through static
 * callbacks that re-enter Command with the local environment current, then restore the outer
 * environment and the last value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommandParser;
using PhysicalCalculator.CommandBlock;
using PhysicalCalculator.Expression;
using PhysicalCalculator.Function;
using PhysicalCalculator.Identifiers;
using PhysicalMeasure;

namespace PhysicalCalculator
{
    public class PhysCalculator : Commandhandler
    {
        private readonly Commandreader CommandLineReader;
        private readonly ResultWriter ResultLineWriter;
        private readonly CalculatorEnvironment PredefinedContext;
        private readonly CalculatorEnvironment GlobalContext;
        /// <summary>
        /// The environment that commands run against. It is GlobalContext except while
        /// ExecuteCommands runs a body, when it is that body's local environment.
        /// </summary>
        private CalculatorEnvironment CurrentContext;
        /// <summary>The value of the last expression that the current commands evaluated.</summary>
        private IPhysicalQuantity LastValue;

        public PhysCalculator(Commandreader commandLineReader, ResultWriter resultLineWriter)
        {
            CommandLineReader = commandLineReader;
            ResultLineWriter = resultLineWriter;

            // The outermost environment, created with no outer one. It holds the built-in
            // constants and functions, and GlobalContext is created with it as its outer
            // environment.
            PredefinedContext = new CalculatorEnvironment(null, "Predefined", EnvironmentKind.NamespaceEnv);
            PredefinedContext.FormatProviderSource = FormatProviderKind.InvariantFormatProvider;
            PredefinedContext.SetLocalIdentifier("pi", new NamedConstant(new PhysicalQuantity(Math.PI, null), PredefinedContext));
            PredefinedContext.SetLocalIdentifier("e", new NamedConstant(new PhysicalQuantity(Math.E, null), PredefinedContext));
            PredefinedContext.SetLocalIdentifier("Pow", new PhysicalQuantityFunction_PQ_SB((pq, exponent) => pq.Pow(exponent)));
            PredefinedContext.SetLocalIdentifier("Root", new PhysicalQuantityFunction_PQ_SB((pq, exponent) => pq.Root(exponent)));
            // When the two quantities compare equal, Min and Max both return the first argument.
            PredefinedContext.SetLocalIdentifier("Min", new PhysicalQuantityBinaryFunction_PQ_PQ((pq1, pq2) => pq1.CompareTo(pq2) <= 0 ? pq1 : pq2));
            PredefinedContext.SetLocalIdentifier("Max", new PhysicalQuantityBinaryFunction_PQ_PQ((pq1, pq2) => pq1.CompareTo(pq2) >= 0 ? pq1 : pq2));

            GlobalContext = new CalculatorEnvironment(PredefinedContext, "Global", EnvironmentKind.NamespaceEnv);
            // User commands start in the global environment, so names that var declares go there
            // and not among the built-ins.
            CurrentContext = GlobalContext;

            // These callbacks are static fields, so function and block bodies run through
            // whichever PhysCalculator was constructed last.
            PhysicalFunction.ExecuteCommandsCallback = ExecuteFunctionCommands;
            PhysicalCommandBlock.ExecuteCommandsCallback = ExecuteBlockCommands;
        }

        /// <summary>Reads and executes command lines until no line comes.</summary>
        public void Run()
        {
            // The previous line's result is handed back to ReadCommand by ref. It is reset after
            // each line so that a result is passed on only once.
            string resultLine = "";
            string commandLine;
            while (CommandLineReader.ReadCommand(ref resultLine, out commandLine))
            {
                // A failing command always writes its message as an error line. A success is
                // written only when it produced text and the reader's trace level includes
                // Results.
                if (!Command(ref commandLine, out resultLine))
                {
                    ResultLineWriter.WriteErrorLine(resultLine);
                }
                else if (!String.IsNullOrEmpty(resultLine) && (CommandLineReader.OutputTracelevel & TraceLevels.Results) != 0)
                {
                    ResultLineWriter.WriteLine(resultLine);
                }
                resultLine = "";
            }
            // A state other than ExecuteCommandLine here means a function declaration or block was
            // opened and not closed before the input ran out.
            if (CurrentContext.ParseState != CommandParserState.ExecuteCommandLine)
            {
                ResultLineWriter.WriteErrorLine("The input ended inside a declaration (" + CurrentContext.ParseState + ")");
            }
        }

        public override bool Command(ref string CommandLine, out string ResultLine)
        {
            ResultLine = "";
            string line = CommandLine.Trim();
            // The caller's line is cleared through the ref parameter; only the trimmed copy is
            // parsed from here on.
            CommandLine = "";
            // While a block is open, every line belongs to it, even one that starts with a
            // keyword, so this check must come before all others.
            if (CurrentContext.ParseState == CommandParserState.ReadCommandBlock)
            {
                return BlockCommand(line, ref ResultLine);
            }
            // As long as the state is not ExecuteCommandLine, every line goes to the function
            // declaration parser, including empty and // lines. A new declaration starts with the
            // func keyword.
            if (CurrentContext.ParseState != CommandParserState.ExecuteCommandLine || TryParseToken("func", ref line))
            {
                // A null result from the parser is a failure. Text left over after the declaration
                // is reported as unexpected.
                return PhysicalFunction.ParseFunctionDeclaration(CurrentContext, ref line, ref ResultLine) != null && NothingLeft(line, ref ResultLine);
            }
            if (line.StartsWith("{"))
            {
                return BlockCommand(line, ref ResultLine);
            }
            // Empty and comment lines succeed without output. They are tested only after the block
            // and function states, so inside those they go to the parsers.
            if (line.Length == 0 || line.StartsWith("//"))
            {
                return true;
            }
            // Keywords are tried one after another, and when one matches only the rest of the line
            // reaches its handler. var and set share AssignCommand and differ only in its
            // declareLocal flag.
            if (TryParseToken("var", ref line))
            {
                return AssignCommand(line, true, ref ResultLine);
            }
            if (TryParseToken("set", ref line))
            {
                return AssignCommand(line, false, ref ResultLine);
            }
            if (TryParseToken("system", ref line))
            {
                string systemName;
                INametableItem systemItem;
                line = ReadToken(line, out systemName);
                // The system name must be the whole rest of the line; the command's success is
                // whatever SystemSet returns.
                return NameGiven(systemName, ref ResultLine) && NothingLeft(line, ref ResultLine) && CurrentContext.SystemSet(systemName, out systemItem);
            }
            if (TryParseToken("unit", ref line))
            {
                return UnitCommand(line, ref ResultLine);
            }
            if (TryParseToken("list", ref line))
            {
                // NothingLeft replaces the listing with an error message when text follows the
                // keyword.
                ResultLine = CurrentContext.ListIdentifiers(false, true, true).TrimEnd();
                return NothingLeft(line, ref ResultLine);
            }
            if (TryParseToken("remove", ref line))
            {
                string name;
                line = ReadToken(line, out name);
                if (!NameGiven(name, ref ResultLine) || !NothingLeft(line, ref ResultLine))
                {
                    return false;
                }
                // RemoveLocalIdentifier works on the current environment, which inside a function
                // or block body is the local one.
                if (!CurrentContext.RemoveLocalIdentifier(name))
                {
                    ResultLine = "'" + name + "' is not declared here";
                    return false;
                }
                return true;
            }
            if (TryParseToken("clear", ref line))
            {
                return NothingLeft(line, ref ResultLine) && CurrentContext.ClearLocalIdentifiers();
            }
            if (TryParseToken("save", ref line))
            {
                return SaveCommand(line, ref ResultLine);
            }
            if (TryParseToken("read", ref line))
            {
                // The whole rest of the line, spaces included, is the file name and is queued with
                // the reader. An empty name fails with 'A name is expected'.
                if (NameGiven(line, ref ResultLine))
                {
                    CommandLineReader.AddFile(line);
                }
                return line.Length > 0;
            }
            if (TryParseToken("store", ref line))
            {
                // The old output file is closed first. A given name is opened at once in append
                // mode through CheckFile, so a bad name fails here. With no name, output goes back
                // to the console unless ResultLines is set.
                ResultLineWriter.Close();
                ResultLineWriter.FileNameStr = line.Length > 0 ? line : null;
                string fileError = null;
                ResultLineWriter.CheckFile(ref fileError);
                ResultLine = fileError;
                return fileError == null;
            }
            if (TryParseToken("version", ref line))
            {
                // The information of this program's assembly and of the PhysicalMeasure assembly,
                // on separate lines.
                ResultLine = typeof(PhysCalculator).Assembly.AssemblyInfo() + System.Environment.NewLine + typeof(PhysicalQuantity).Assembly.AssemblyInfo();
                return NothingLeft(line, ref ResultLine);
            }
            // Any other line is an expression. On failure, Evaluate leaves its message in
            // ResultLine.
            IPhysicalQuantity value = PhysicalExpression.Evaluate(CurrentContext, line, ref ResultLine);
            if (value == null)
            {
                return false;
            }
            // Recording the value makes it the result of a function or block body when this line
            // is the last expression run there.
            LastValue = value;
            ResultLine = value.ToString(CurrentContext.CurrentCultureInfo);
            return true;
        }

        /// <summary>
        /// Sets the message only for an empty name and otherwise leaves ResultLine alone, so a
        /// chain of &amp;&amp; checks keeps the first error.
        /// </summary>
        private static bool NameGiven(string name, ref string ResultLine)
        {
            if (name.Length == 0)
            {
                ResultLine = "A name is expected";
            }
            return name.Length > 0;
        }

        /// <summary>
        /// Whitespace alone counts as nothing left. Otherwise ResultLine is overwritten, so 'list
        /// x' reports Unexpected 'x' instead of the listing.
        /// </summary>
        private static bool NothingLeft(string line, ref string ResultLine)
        {
            if (line.Trim().Length > 0)
            {
                ResultLine = "Unexpected '" + line.Trim() + "'";
            }
            return line.Trim().Length == 0;
        }

        /// <summary>var NAME = EXPRESSION declares in the current context; set assigns where NAME is declared, or sets a setting.</summary>
        private bool AssignCommand(string line, bool declareLocal, ref string ResultLine)
        {
            string name;
            line = ReadToken(line, out name);
            // Both a name and an '=' are required, so 'var x 5' fails at the '='.
            if (!NameGiven(name, ref ResultLine) || !ParseChar('=', ref line, ref ResultLine))
            {
                return false;
            }
            // Only set treats Tracelevel and FormatProvider, in any letter case, as settings. 'var
            // Tracelevel = 1' declares an ordinary variable.
            if (!declareLocal && (name.Equals("Tracelevel", StringComparison.OrdinalIgnoreCase) || name.Equals("FormatProvider", StringComparison.OrdinalIgnoreCase)))
            {
                return SettingCommand(name, line.Trim(), ref ResultLine);
            }
            IPhysicalQuantity value = PhysicalExpression.Evaluate(CurrentContext, line, ref ResultLine);
            if (value == null)
            {
                return false;
            }
            return declareLocal ? CurrentContext.VariableSetLocal(name, value) : CurrentContext.VariableSet(name, value);
        }

        /// <summary>
        /// Enum.TryParse here ignores letter case and also accepts numeric text. Each setting goes
        /// to both the current environment and the reader, because Run checks the reader's trace
        /// level and ExecuteCommands checks the environment's. Inside a body, the current
        /// environment is the local one.
        /// </summary>
        private bool SettingCommand(string name, string valueText, ref string ResultLine)
        {
            TraceLevels traceLevel;
            FormatProviderKind formatProvider;
            if (name.Equals("Tracelevel", StringComparison.OrdinalIgnoreCase) && Enum.TryParse(valueText, true, out traceLevel))
            {
                CurrentContext.OutputTracelevel = traceLevel;
                CommandLineReader.OutputTracelevel = traceLevel;
                return true;
            }
            if (name.Equals("FormatProvider", StringComparison.OrdinalIgnoreCase) && Enum.TryParse(valueText, true, out formatProvider))
            {
                CurrentContext.FormatProviderSource = formatProvider;
                CommandLineReader.FormatProviderSource = formatProvider;
                return true;
            }
            // Reached when the value cannot be parsed into the setting's enum. For example, 'set
            // Tracelevel = loud' gives 'loud' is not a value of Tracelevel.
            ResultLine = "'" + valueText + "' is not a value of " + name;
            return false;
        }

        /// <summary>unit NAME, unit SYSTEM.NAME, or unit NAME = EXPRESSION.</summary>
        private bool UnitCommand(string line, ref string ResultLine)
        {
            string name;
            IUnitSystem unitSystem = null;
            line = ReadToken(line, out name);
            // For 'unit SI.m', the text before the dot must name a NamedSystem found through
            // FindIdentifier, and the unit name is then read from after the dot.
            if (TryParseChar('.', ref line))
            {
                IEnvironment context;
                INametableItem item;
                CurrentContext.FindIdentifier(name, out context, out item);
                NamedSystem system = item as NamedSystem;
                if (system == null)
                {
                    ResultLine = "Unknown unit system '" + name + "'";
                    return false;
                }
                unitSystem = system.UnitSystem;
                line = ReadToken(line, out name);
            }
            if (!NameGiven(name, ref ResultLine))
            {
                return false;
            }
            IPhysicalQuantity value = null;
            // With '=', the unit is defined by the expression: 'unit km = 1000 m' passes the name
            // km and the value 1000 m. Without '=', nothing may follow and value stays null.
            if (TryParseChar('=', ref line))
            {
                value = PhysicalExpression.Evaluate(CurrentContext, line, ref ResultLine);
                if (value == null)
                {
                    return false;
                }
            }
            else if (!NothingLeft(line, ref ResultLine))
            {
                return false;
            }
            INametableItem unitItem;
            // unitSystem stays null when no system prefix was given, and UnitSet receives the
            // nulls as they are.
            return CurrentContext.UnitSet(unitSystem, name, value, out unitItem);
        }

        private bool SaveCommand(string fileName, ref string ResultLine)
        {
            try
            {
                // StreamWriter given a path replaces an existing file. An empty or unusable name
                // throws, and the catch turns that into a failure message.
                using (StreamWriter file = new StreamWriter(fileName))
                {
                    file.WriteLine("// Saved " + DateTime.Now.ToSortString());
                    // Systems first, then units, so that read knows the units that a later value or parameter names.
                    foreach (KeyValuePair<string, INametableItem> item in CurrentContext.NamedItems.OrderBy(
                        i => i.Value.Identifierkind == IdentifierKind.UnisSystem ? 0 : i.Value.Identifierkind == IdentifierKind.Unit ? 1 : 2))
                    {
                        // OrderBy is stable, so items keep their order within each of the three
                        // groups. Only the current environment's own NamedItems are written.
                        item.Value.WriteToTextFile(item.Key, file);
                    }
                }
            }
            catch (Exception e)
            {
                ResultLine = "Can't save to '" + fileName + "': " + e.Message;
                return false;
            }
            return true;
        }

        /// <summary>A line of an open block, or a line that starts one; a finished block is run and its value shown.</summary>
        private bool BlockCommand(string line, ref string ResultLine)
        {
            // The parser sees each line in turn. While the block stays open it only collects
            // lines, and the line succeeds with no output.
            ICommandsEvaluator block = PhysicalCommandBlock.ParseCommandBlockDeclaration(CurrentContext, ref line, ref ResultLine);
            if (block == null || CurrentContext.ParseState == CommandParserState.ReadCommandBlock)
            {
                return block != null;
            }
            IPhysicalQuantity value;
            // Once closed, the block runs in the current environment. A body that evaluates no
            // expression yields a null value, which shows as nothing.
            if (!block.Evaluate(CurrentContext, out value, ref ResultLine))
            {
                return false;
            }
            LastValue = value;
            ResultLine = value == null ? "" : value.ToString(CurrentContext.CurrentCultureInfo);
            // Text after the block is checked only after the block has run, so the block's effects
            // remain even when this reports an error.
            return NothingLeft(line, ref ResultLine);
        }

        /// <summary>
        /// Functions trace entry and exit under FunctionEnterLeave with the local environment's
        /// name; blocks trace under BlockEnterLeave as 'block'.
        /// </summary>
        private bool ExecuteFunctionCommands(CalculatorEnvironment localContext, List<string> commands, ref string resultText, out IPhysicalQuantity result)
        {
            return ExecuteCommands(TraceLevels.FunctionEnterLeave, localContext.Name, localContext, commands, ref resultText, out result);
        }

        private bool ExecuteBlockCommands(CalculatorEnvironment localContext, List<string> commands, ref string resultText, out IPhysicalQuantity result)
        {
            return ExecuteCommands(TraceLevels.BlockEnterLeave, "block", localContext, commands, ref resultText, out result);
        }

        /// <summary>Runs commands in a context; the result is the value of the last expression among them.</summary>
        private bool ExecuteCommands(TraceLevels enterLeave, string name, CalculatorEnvironment localContext, List<string> commands, ref string resultText, out IPhysicalQuantity result)
        {
            // Whether to trace is decided before the body runs, so a set Tracelevel inside the
            // body cannot leave an Enter line without its Leave line.
            bool trace = (localContext.OutputTracelevel & enterLeave) != 0;
            // The outer environment and last value are saved here and restored after the body.
            // Nested calls re-enter Command and come back here, so they unwind like a stack.
            CalculatorEnvironment outerContext = CurrentContext;
            IPhysicalQuantity outerValue = LastValue;
            CurrentContext = localContext;
            // Cleared so that a body with no expression returns null rather than a value from
            // outside.
            LastValue = null;
            bool ok = true;
            if (trace)
            {
                ResultLineWriter.WriteLine("Enter " + name);
            }
            foreach (string command in commands)
            {
                string commandLine = command;
                string commandResult;
                // Results of body lines are not written. The first failure stops the body, and its
                // message becomes resultText.
                if (!Command(ref commandLine, out commandResult))
                {
                    resultText = commandResult;
                    ok = false;
                    break;
                }
            }
            if (trace)
            {
                ResultLineWriter.WriteLine("Leave " + name);
            }
            // Taken before restoring, because LastValue then returns to the caller's value.
            result = LastValue;
            CurrentContext = outerContext;
            LastValue = outerValue;
            return ok;
        }
    }
}
