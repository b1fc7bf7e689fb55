/*
 * Parses user function declarations and evaluates functions whose arguments arrive as a list of
 * quantities. ParseFunctionDeclaration moves a state machine kept in the calling context's
 * ParseState and FunctionToParseInfo, so a declaration may span several input lines, and hands the
 * finished function to the context's name table. Every function checks its argument count and
 * units in the shared base class before doing any work. A declared function runs its stored
 * commands through the static ExecuteCommandsCallback in a new context nested in the caller's,
 * while the predefined kinds wrap a delegate and turn an ArgumentException into an error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommandParser;
using PhysicalCalculator.CommandBlock;
using PhysicalCalculator.Identifiers;
using PhysicalMeasure;

namespace PhysicalCalculator.Function
{
    public delegate IPhysicalQuantity ZeroParamFunction();

    public delegate IPhysicalQuantity UnaryFunction_PQ(IPhysicalQuantity pq);

    public delegate IPhysicalQuantity BinaryFunction_PQ_SB(IPhysicalQuantity pq, SByte sb);

    public delegate IPhysicalQuantity BinaryFunction_PQ_PQ(IPhysicalQuantity pq1, IPhysicalQuantity pq2);

    public static class PhysicalFunction
    {
        /// <summary>
        /// Runs a list of commands in a given context: the bool reports success, funcBodyResult
        /// collects messages, and functionResult receives the value the commands produce.
        /// </summary>
        public delegate bool ExecuteCommandsFunc(CalculatorEnvironment localContext, List<string> FuncBodyCommands, ref string funcBodyResult, out IPhysicalQuantity functionResult);

        /// <summary>
        /// Must be assigned before any declared function is evaluated, because
        /// PhysicalQuantityCommandsFunction.Evaluate invokes it with no null check.
        /// </summary>
        public static ExecuteCommandsFunc ExecuteCommandsCallback;

        /// <summary>
        /// One parser instance is shared by all calls; it only reads tokens and characters from the
        /// text it is given.
        /// </summary>
        private static readonly Commandhandler TokenParser = new Commandhandler();

        /// <summary>
        /// Parses NAME(PARAM [UNIT], ...) { COMMANDS } as far as the line goes; the progress is kept
        /// in the context's ParseState, so the next line continues the declaration until the body
        /// is closed. Returns the function, or null on an error with the reason in resultLine.
        /// </summary>
        public static IFunctionEvaluator ParseFunctionDeclaration(CalculatorEnvironment localContext, ref string commandLine, ref string resultLine)
        {
            // A new declaration starts only when no declaration is open; otherwise the name was
            // read on an earlier line and parsing resumes in the stored state.
            if (localContext.ParseState == CommandParserState.ExecuteCommandLine)
            {
                string functionName;
                commandLine = TokenParser.ReadToken(commandLine, out functionName);
                if (functionName.Length == 0)
                {
                    resultLine = "Function name expected";
                    return null;
                }
                localContext.BeginParsingFunction(functionName);
            }
            // The same function object is filled across calls, because FunctionToParseInfo lives
            // in the context rather than in this method.
            IFunctionCommandsEvaluator function = localContext.FunctionToParseInfo.Function;
            string error = null;
            // The loop stops on the first error, when the declaration closes, or when the line
            // runs out. For "f(x [m], t) {" the states go ParameterList, ParametersOptional,
            // Parameter, Parameters, Parameter, Parameters, Block, Body, and then the empty line
            // ends the loop with the body still open.
            while (error == null && localContext.ParseState != CommandParserState.ExecuteCommandLine && commandLine.Trim().Length > 0)
            {
                switch (localContext.ParseState)
                {
                    case CommandParserState.ReadFunctionParameterList:
                        if (TokenParser.ParseChar('(', ref commandLine, ref error))
                        {
                            localContext.ParseState = CommandParserState.ReadFunctionParametersOptional;
                        }
                        break;
                    case CommandParserState.ReadFunctionParametersOptional:
                        // A ')' straight after '(' gives a function with no parameters and skips
                        // parameter parsing.
                        localContext.ParseState = TokenParser.TryParseChar(')', ref commandLine) ? CommandParserState.ReadFunctionBlock : CommandParserState.ReadFunctionParameter;
                        break;
                    case CommandParserState.ReadFunctionParameter:
                        // ParseFunctionParam writes its message into error, so a bad parameter
                        // ends the loop through its condition.
                        PhysicalQuantityFunctionParam parameter = ParseFunctionParam(ref commandLine, ref error);
                        if (parameter != null)
                        {
                            function.ParamListAdd(parameter);
                            localContext.ParseState = CommandParserState.ReadFunctionParameters;
                        }
                        break;
                    case CommandParserState.ReadFunctionParameters:
                        // After a parameter, only ',' for another parameter or ')' to close the
                        // list is accepted; anything else leaves ParseChar's error.
                        if (TokenParser.TryParseChar(',', ref commandLine))
                        {
                            localContext.ParseState = CommandParserState.ReadFunctionParameter;
                        }
                        else if (TokenParser.ParseChar(')', ref commandLine, ref error))
                        {
                            localContext.ParseState = CommandParserState.ReadFunctionBlock;
                        }
                        break;
                    case CommandParserState.ReadFunctionBlock:
                        if (TokenParser.ParseChar('{', ref commandLine, ref error))
                        {
                            localContext.ParseState = CommandParserState.ReadFunctionBody;
                        }
                        break;
                    // Reached in the body state. The shared InnerBlockCount goes by ref so nesting
                    // is kept across lines. A negative end means the body is still open, so the
                    // whole line is taken and the state stays for the next line; otherwise the
                    // text after position end is kept and the function is stored.
                    default:
                        int end = PhysicalCommandBlock.AddCommands(function.Commands, commandLine, ref localContext.FunctionToParseInfo.InnerBlockCount);
                        commandLine = end < 0 ? "" : commandLine.Substring(end + 1).Trim();
                        if (end >= 0)
                        {
                            localContext.EndParsingFunction();
                        }
                        break;
                }
            }
            // On an error the partial function is dropped without being stored and the context
            // returns to normal command execution.
            if (error != null)
            {
                resultLine = error;
                localContext.FunctionToParseInfo = null;
                localContext.ParseState = CommandParserState.ExecuteCommandLine;
                return null;
            }
            // A non-null result does not mean the declaration is complete; the context's
            // ParseState shows whether the body is still open.
            return function;
        }

        /// <summary>Parses one parameter: a name and an optional [UNIT] of known units.</summary>
        public static PhysicalQuantityFunctionParam ParseFunctionParam(ref string commandLine, ref string resultLine)
        {
            string paramName;
            // The name comes first; the unit is optional and written in brackets, as in "v [m/s]",
            // which gives unit text "m/s".
            commandLine = TokenParser.ReadToken(commandLine, out paramName);
            if (paramName.Length == 0)
            {
                resultLine = "Parameter name expected";
                return null;
            }
            IPhysicalUnit unit = null;
            if (TokenParser.TryParseChar('[', ref commandLine))
            {
                // The first ']' ends the unit text, so the text between '[' and it must parse as
                // one unit.
                int end = commandLine.IndexOf(']');
                if (end < 0)
                {
                    resultLine = "']' expected";
                    return null;
                }
                string unitText = commandLine.Substring(0, end).Trim();
                unit = PhysicalUnit.Parse(unitText);
                if (unit == null)
                {
                    resultLine = "Unknown unit '" + unitText + "'";
                    return null;
                }
                commandLine = commandLine.Substring(end + 1).TrimStart();
            }
            // A null Unit here means the parameter accepts a quantity in any unit.
            return new PhysicalQuantityFunctionParam(paramName, unit);
        }
    }

    /// <summary>
    /// Shared base of declared and predefined functions; formalparamlist's order is the order in
    /// which arguments are matched.
    /// </summary>
    public abstract class PhysicalQuantityFunction : NametableItem, IFunctionEvaluator
    {
        protected List<PhysicalQuantityFunctionParam> formalparamlist = new List<PhysicalQuantityFunctionParam>();

        public override IdentifierKind Identifierkind
        {
            get { return IdentifierKind.Function; }
        }

        public override string ToListString(string name)
        {
            return "func " + name + "(" + ParameterlistStr() + ")";
        }

        public List<PhysicalQuantityFunctionParam> Parameterlist
        {
            get { return formalparamlist; }
        }

        public void ParamListAdd(PhysicalQuantityFunctionParam param)
        {
            formalparamlist.Add(param);
        }

        public string ParameterlistStr()
        {
            // Produces text such as "x [m], t", writing the unit only for parameters that have
            // one.
            return String.Join(", ", formalparamlist.Select(p => p.Unit == null ? p.Name : p.Name + " [" + p.Unit.Name + "]"));
        }

        /// <summary>Checks the number of arguments, and that each converts to its parameter's unit.</summary>
        public bool CheckParams(List<IPhysicalQuantity> actualParameterlist, ref string resultLine)
        {
            // A null argument list counts as zero arguments, so functions without parameters can
            // be called with null. With two parameters and three arguments the message is "2
            // arguments expected, 3 given".
            int count = actualParameterlist == null ? 0 : actualParameterlist.Count;
            if (count != formalparamlist.Count)
            {
                resultLine = formalparamlist.Count + " arguments expected, " + count + " given";
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                IPhysicalUnit unit = formalparamlist[i].Unit;
                // ConvertTo returning null is taken as not convertible; parameters without a unit
                // skip this check.
                if (unit != null && actualParameterlist[i].ConvertTo(unit) == null)
                {
                    resultLine = "Argument " + formalparamlist[i].Name + " must be convertible to " + unit.Name;
                    return false;
                }
            }
            return true;
        }

        public abstract bool Evaluate(CalculatorEnvironment localContext, List<IPhysicalQuantity> actualParameterlist, out IPhysicalQuantity functionResult, ref string resultLine);

        /// <summary>Calls a predefined function; a quantity error comes back in resultLine.</summary>
        protected static bool Apply(Func<IPhysicalQuantity> function, out IPhysicalQuantity functionResult, ref string resultLine)
        {
            functionResult = null;
            // Only ArgumentException is turned into a message; any other exception propagates to
            // the caller, and functionResult stays null on failure.
            try
            {
                functionResult = function();
            }
            catch (ArgumentException e)
            {
                resultLine = e.Message;
                return false;
            }
            return true;
        }
    }

    public class PhysicalQuantityCommandsFunction : PhysicalQuantityFunction, IFunctionCommandsEvaluator
    {
        protected List<string> _commands = new List<string>();
        /// <summary>
        /// Used as the name of the context each call creates.
        /// </summary>
        private readonly string Name;

        public PhysicalQuantityCommandsFunction(string name)
        {
            Name = name;
        }

        public List<string> Commands
        {
            get { return _commands; }
            set { _commands = value; }
        }

        public override string ToListString(string name)
        {
            // Gives the full declaration, such as "func f(x [m]) { a; b }", with the commands
            // joined by "; ".
            return base.ToListString(name) + " { " + String.Join("; ", _commands) + " }";
        }

        /// <summary>
        /// Runs the body in a new function context inside the calling one, with the arguments,
        /// converted to their parameters' units, as its local variables.
        /// </summary>
        public override bool Evaluate(CalculatorEnvironment localContext, List<IPhysicalQuantity> actualParameterlist, out IPhysicalQuantity functionResult, ref string resultLine)
        {
            functionResult = null;
            if (!CheckParams(actualParameterlist, ref resultLine))
            {
                return false;
            }
            // The new context's outer context is the caller's, so names the body does not define
            // locally are looked up through the caller's chain of contexts.
            CalculatorEnvironment functionContext = new CalculatorEnvironment(localContext, Name, EnvironmentKind.FunctionEnv);
            for (int i = 0; i < formalparamlist.Count; i++)
            {
                PhysicalQuantityFunctionParam param = formalparamlist[i];
                // Each argument is stored as a local variable in the new context, so it hides any
                // outer name of the same name; an argument with a unit on its parameter is stored
                // after conversion to that unit.
                functionContext.VariableSetLocal(param.Name, param.Unit == null ? actualParameterlist[i] : actualParameterlist[i].ConvertTo(param.Unit));
            }
            return PhysicalFunction.ExecuteCommandsCallback(functionContext, _commands, ref resultLine, out functionResult);
        }

        /// <summary>
        /// Calls without an argument list; CheckParams then counts zero arguments, so this succeeds
        /// only for functions that have no parameters.
        /// </summary>
        public bool Evaluate(CalculatorEnvironment localContext, out IPhysicalQuantity functionResult, ref string resultLine)
        {
            return Evaluate(localContext, null, out functionResult, ref resultLine);
        }
    }

    /// <summary>A predefined function of a quantity and a whole number, such as Pow and Root.</summary>
    public class PhysicalQuantityFunction_PQ_SB : PhysicalQuantityFunction
    {
        protected Func<IPhysicalQuantity, sbyte, IPhysicalQuantity> F;

        public PhysicalQuantityFunction_PQ_SB(Func<IPhysicalQuantity, sbyte, IPhysicalQuantity> function)
        {
            F = function;
            // Both parameters have no unit, so CheckParams checks only the count; n is checked
            // separately below.
            ParamListAdd(new PhysicalQuantityFunctionParam("x", null));
            ParamListAdd(new PhysicalQuantityFunctionParam("n", null));
        }

        public override bool Evaluate(CalculatorEnvironment localContext, List<IPhysicalQuantity> actualParameterlist, out IPhysicalQuantity functionResult, ref string resultLine)
        {
            functionResult = null;
            if (!CheckParams(actualParameterlist, ref resultLine))
            {
                return false;
            }
            // n must be dimensionless and whole within -128 to 127: 3 passes, while 2.5 and 200
            // are rejected with the same message.
            IPhysicalQuantity n = actualParameterlist[1].ConvertTo(PhysicalUnit.Dimensionless);
            if (n == null || n.Value != Math.Floor(n.Value) || n.Value < SByte.MinValue || n.Value > SByte.MaxValue)
            {
                resultLine = "Argument n must be a dimensionless whole number";
                return false;
            }
            return Apply(() => F(actualParameterlist[0], (sbyte)n.Value), out functionResult, ref resultLine);
        }
    }

    /// <summary>A predefined function of two quantities, such as Min and Max.</summary>
    public class PhysicalQuantityBinaryFunction_PQ_PQ : PhysicalQuantityFunction
    {
        protected Func<IPhysicalQuantity, IPhysicalQuantity, IPhysicalQuantity> F;

        public PhysicalQuantityBinaryFunction_PQ_PQ(Func<IPhysicalQuantity, IPhysicalQuantity, IPhysicalQuantity> function)
        {
            F = function;
            // Neither parameter has a unit, so any two quantities pass CheckParams, and unit
            // clashes surface only as an ArgumentException from the function.
            ParamListAdd(new PhysicalQuantityFunctionParam("a", null));
            ParamListAdd(new PhysicalQuantityFunctionParam("b", null));
        }

        public override bool Evaluate(CalculatorEnvironment localContext, List<IPhysicalQuantity> actualParameterlist, out IPhysicalQuantity functionResult, ref string resultLine)
        {
            functionResult = null;
            if (!CheckParams(actualParameterlist, ref resultLine))
            {
                return false;
            }
            return Apply(() => F(actualParameterlist[0], actualParameterlist[1]), out functionResult, ref resultLine);
        }
    }
}
