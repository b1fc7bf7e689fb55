/*
 * Tests user-defined functions and command blocks declared over one or several input lines.
 * ParseFunctionDeclaration and ParseCommandBlockDeclaration are called once per line with the
 * remaining text by ref. Between calls, the context's ParseState and its ToParseInfo record how
 * far the declaration has got, and the same object is returned once the closing brace arrives.
 * Further tests cover parameters with optional units, argument count and unit conversion at call
 * time, and the predefined Root, Pow and Min functions. They also cover the delegate types behind
 * them. Contexts come from ExpressionTests.ProgramGlobalContext.
 */
using System;
using System.Collections.Generic;
using PhysicalCalculator;
using PhysicalCalculator.CommandBlock;
using PhysicalCalculator.Function;
using PhysicalCalculator.Identifiers;
using PhysicalMeasure;
using Xunit;

namespace PhysCalc.Tests
{
    public class FunctionTests
    {
        private static readonly IPhysicalUnit Metre = PhysicalUnit.FromName("m");

        /// <summary>
        /// Tests leave out the unit for plain numbers such as exponents, root degrees and
        /// dimensionless arguments.
        /// </summary>
        private static IPhysicalQuantity Q(double value, IPhysicalUnit unit = null)
        {
            return new PhysicalQuantity(value, unit);
        }

        [Fact]
        public void DeclarationSpansLinesThroughItsParseStates()
        {
            CalculatorEnvironment_Accessor context = CalculatorEnvironment_Accessor.AttachShadow(ExpressionTests.ProgramGlobalContext());
            CalculatorEnvironment target = (CalculatorEnvironment)context.Target;
            string resultLine = "";
            // Each call consumes one line. The open parameter list leaves the state at
            // ReadFunctionParameter, the closing parenthesis moves it to ReadFunctionBlock to wait
            // for '{', and the opening brace moves it to ReadFunctionBody.
            string line = "area(x [m],";
            IFunctionEvaluator function = PhysicalFunction_Accessor.ParseFunctionDeclaration(target, ref line, ref resultLine);
            Assert.Equal(CommandParserState_Accessor.ReadFunctionParameter, context.ParseState);
            line = " y )";
            PhysicalFunction_Accessor.ParseFunctionDeclaration(target, ref line, ref resultLine);
            Assert.Equal(CommandParserState_Accessor.ReadFunctionBlock, context.ParseState);
            line = "{ var z = x * y";
            PhysicalFunction_Accessor.ParseFunctionDeclaration(target, ref line, ref resultLine);
            Assert.Equal(CommandParserState_Accessor.ReadFunctionBody, context.ParseState);
            // The closing brace finishes the declaration: the same function object comes back, the
            // state returns to ExecuteCommandLine, and no error is written.
            line = "z }";
            Assert.Same(function, PhysicalFunction_Accessor.ParseFunctionDeclaration(target, ref line, ref resultLine));
            Assert.Equal(CommandParserState_Accessor.ExecuteCommandLine, context.ParseState);
            Assert.Equal("", resultLine);

            IFunctionCommandsEvaluator_Impl stored = IFunctionCommandsEvaluator_Impl.AttachShadow(function);
            // Body lines are stored one command per line without the braces. y has no unit, so its
            // Unit is null. ToListString rebuilds a single line, joining the commands with '; '.
            Assert.Equal(new string[] { "var z = x * y", "z" }, stored.Commands);
            Assert.Equal("x [m], y", stored.ParameterlistStr());
            Assert.Null(stored.Parameterlist[1].Unit);
            Assert.Equal("func area(x [m], y) { var z = x * y; z }", stored.ToListString("area"));
            IFunctionEvaluator found;
            // Finishing the declaration registers the function under its name in the context.
            Assert.True(context.FunctionFind("area", out found));
            Assert.Same(function, found);

            // On a single line, ';' splits the body into separate commands.
            line = "one() { 1 m; 2 m }";
            PhysicalQuantityCommandsFunction_Accessor one = PhysicalQuantityCommandsFunction_Accessor.AttachShadow(PhysicalFunction_Accessor.ParseFunctionDeclaration(target, ref line, ref resultLine));
            Assert.Equal(new string[] { "1 m", "2 m" }, one._commands);
            Assert.Empty(one.formalparamlist);

            // The second '{' opens an inner block, counted in InnerBlockCount. Its '}' on the next
            // line closes only that block, so the body stays open until the last '}'.
            line = "h(x) { { var y = x * 2";
            PhysicalQuantityCommandsFunction_Accessor h = PhysicalQuantityCommandsFunction_Accessor.AttachShadow(PhysicalFunction_Accessor.ParseFunctionDeclaration(target, ref line, ref resultLine));
            Assert.Equal(1, context.FunctionToParseInfo.InnerBlockCount);
            line = "y + x }";
            PhysicalFunction_Accessor.ParseFunctionDeclaration(target, ref line, ref resultLine);
            Assert.Equal(CommandParserState_Accessor.ReadFunctionBody, context.ParseState);
            line = "} ";
            PhysicalFunction_Accessor.ParseFunctionDeclaration(target, ref line, ref resultLine);
            Assert.Equal(CommandParserState_Accessor.ExecuteCommandLine, context.ParseState);
            // Lines inside the inner block are kept whole, braces included. Calling h with x = 1 m
            // gives y = 2 m, and y + x = 3 m.
            Assert.Equal(new string[] { "{ var y = x * 2", "y + x }" }, h._commands);
            IPhysicalQuantity result;
            Assert.True(h.Evaluate(target, new List<IPhysicalQuantity> { Q(1, Metre) }, out result, ref resultLine));
            Assert.Equal("3 m", result.ToString());
            // A nested declaration written on one line is consumed completely, leaving line empty,
            // and its listing keeps the inner block.
            line = "f(x) { { x * 2 } }";
            IFunctionEvaluator f = PhysicalFunction_Accessor.ParseFunctionDeclaration(target, ref line, ref resultLine);
            Assert.Equal("", line);
            Assert.Equal("func f(x) { { x * 2 } }", f.ToListString("f"));
        }

        [Fact]
        public void DeclarationErrorsEndTheDeclaration()
        {
            CalculatorEnvironment_Accessor context = CalculatorEnvironment_Accessor.AttachShadow(ExpressionTests.ProgramGlobalContext());
            CalculatorEnvironment target = (CalculatorEnvironment)context.Target;
            // Each case pairs a faulty declaration with the message it must produce.
            string[][] cases =
            {
                new string[] { "(x)", "Function name expected" },
                new string[] { "f x", "'(' expected" },
                new string[] { "f(x y)", "')' expected" },
                new string[] { "f(x, )", "Parameter name expected" },
                new string[] { "f(x [parsec])", "Unknown unit 'parsec'" },
                new string[] { "f(x) x", "'{' expected" },
            };
            foreach (string[] c in cases)
            {
                string line = c[0];
                string resultLine = "";
                // Every error returns null, resets the state to ExecuteCommandLine and drops
                // FunctionToParseInfo, so the next line is read as an ordinary command. No
                // function f is left registered.
                Assert.Null(PhysicalFunction_Accessor.ParseFunctionDeclaration(target, ref line, ref resultLine));
                Assert.Equal(c[1], resultLine);
                Assert.Equal(CommandParserState_Accessor.ExecuteCommandLine, context.ParseState);
                Assert.Null(context.FunctionToParseInfo);
            }
            IFunctionEvaluator function;
            Assert.False(context.FunctionFind("f", out function));
        }

        [Fact]
        public void ParameterTakesAnOptionalUnitOfKnownUnits()
        {
            // km/h2 is refused as an unknown unit here, while m/s2 is accepted.
            string line = "v [km/h2], w";
            string resultLine = "";
            Assert.Null(PhysicalFunction_Accessor.ParseFunctionParam(ref line, ref resultLine));
            Assert.Equal("Unknown unit 'km/h2'", resultLine);
            line = "v [m/s2], w";
            // A parsed parameter consumes its name and bracketed unit and leaves the rest of the
            // line, ', w', for the caller.
            PhysicalQuantityFunctionParam_Accessor param = PhysicalQuantityFunctionParam_Accessor.AttachShadow(PhysicalFunction_Accessor.ParseFunctionParam(ref line, ref resultLine));
            Assert.Equal("v", param.Name);
            Assert.Equal("m/s2", param.Unit.Name);
            Assert.Equal(", w", line);
            // A '[' without its ']' is an error.
            line = "w [m";
            Assert.Null(PhysicalFunction_Accessor.ParseFunctionParam(ref line, ref resultLine));
            Assert.Equal("']' expected", resultLine);
        }

        [Fact]
        public void ArgumentsAreCheckedAndConvertedToTheParametersUnits()
        {
            CalculatorEnvironment context = ExpressionTests.ProgramGlobalContext();
            INametableItem km;
            // km is defined in this context as 1000 m so that an argument can be given in km.
            context.UnitSet(null, "km", Q(1000, Metre), out km);
            string line = "sq(x [m]) { x * x }";
            string resultLine = "";
            IFunctionEvaluator function = PhysicalFunction_Accessor.ParseFunctionDeclaration(context, ref line, ref resultLine);
            PhysicalQuantityFunction_Accessor sq = PhysicalQuantityFunction_Accessor.AttachShadow(function);
            Assert.Equal(IdentifierKind_Accessor.Function, sq.Identifierkind);
            // CheckParams compares the number of arguments with the parameters and checks each
            // argument's unit. An argument in s cannot be converted to the parameter unit m.
            Assert.False(sq.CheckParams(new List<IPhysicalQuantity>(), ref resultLine));
            Assert.Equal("1 arguments expected, 0 given", resultLine);
            Assert.False(sq.CheckParams(new List<IPhysicalQuantity> { Q(2, PhysicalUnit.FromName("s")) }, ref resultLine));
            Assert.Equal("Argument x must be convertible to m", resultLine);

            IPhysicalQuantity result;
            // The argument 2 km is converted to 2000 m before the body runs, so x * x gives
            // 4000000 m2.
            Assert.True(IFunctionEvaluator_Impl.AttachShadow(function).Evaluate(context, new List<IPhysicalQuantity> { Q(2, NamedUnit_Accessor.AttachShadow(km).pu) }, out result, ref resultLine));
            Assert.Equal("4000000 m2", result.ToString());

            line = "answer() { 6 * 7 }";
            function = PhysicalFunction_Accessor.ParseFunctionDeclaration(context, ref line, ref resultLine);
            Assert.True(PhysicalQuantityCommandsFunction_Accessor.AttachShadow(function).Evaluate(context, out result, ref resultLine));
            Assert.Equal(42, result.Value);
            // ExecuteCommandsCallback runs the commands in order in the given context. The result
            // is 3 from t + 1, and the trailing var command does not replace it.
            Assert.True(PhysicalFunction_Accessor.ExecuteCommandsCallback.Invoke(context, new List<string> { "var t = 2", "t + 1", "var u = 1" }, ref resultLine, out result));
            Assert.Equal(3, result.Value);
            // A failing command makes the callback return false with that command's error message.
            Assert.False(PhysicalFunction_Accessor.ExecuteCommandsCallback.Invoke(context, new List<string> { "t +" }, ref resultLine, out result));
            Assert.Equal("Expression expected", resultLine);
        }

        [Fact]
        public void PredefinedFunctionsApplyTheirDelegates()
        {
            CalculatorEnvironment_Accessor context = CalculatorEnvironment_Accessor.AttachShadow(ExpressionTests.ProgramGlobalContext());
            IFunctionEvaluator function;
            context.FunctionFind("Root", out function);
            PhysicalQuantityFunction_PQ_SB_Accessor root = PhysicalQuantityFunction_PQ_SB_Accessor.AttachShadow(function);
            IPhysicalQuantity result;
            string resultLine = "";
            // Root takes a quantity and a whole-number degree, so the cube root of 27 m3 is 3 m. 8
            // m has no whole square root unit, and a degree of 0.5 is refused.
            Assert.True(root.Evaluate(null, new List<IPhysicalQuantity> { Q(27, Metre.Pow(3)), Q(3) }, out result, ref resultLine));
            Assert.Equal("3 m", result.ToString());
            Assert.False(root.Evaluate(null, new List<IPhysicalQuantity> { Q(8, Metre), Q(2) }, out result, ref resultLine));
            Assert.Equal("The unit m has no whole root of degree 2", resultLine);
            Assert.False(root.Evaluate(null, new List<IPhysicalQuantity> { Q(8), Q(0.5) }, out result, ref resultLine));
            Assert.Equal("Argument n must be a dimensionless whole number", resultLine);
            // -8 with degree 3 gives -2, checked to 12 decimal places.
            Assert.Equal(-2, root.F(Q(-8), 3).Value, 12);
            context.FunctionFind("Pow", out function);
            // A negative exponent inverts the unit: (2 m) ^ -2 = 0.25 /m2.
            Assert.True(function.Evaluate(null, new List<IPhysicalQuantity> { Q(2, Metre), Q(-2) }, out result, ref resultLine));
            Assert.Equal("0.25 /m2", result.ToString());

            context.FunctionFind("Min", out function);
            PhysicalQuantityBinaryFunction_PQ_PQ_Accessor min = PhysicalQuantityBinaryFunction_PQ_PQ_Accessor.AttachShadow(function);
            // Min returns the smaller of two quantities of one dimension. A dimensionless second
            // argument fails, and its empty unit name leaves two spaces in the message.
            Assert.True(min.Evaluate(null, new List<IPhysicalQuantity> { Q(2, Metre), Q(1, Metre) }, out result, ref resultLine));
            Assert.Equal(1, result.Value);
            Assert.False(min.Evaluate(null, new List<IPhysicalQuantity> { Q(2, Metre), Q(1) }, out result, ref resultLine));
            Assert.Equal("The unit  is not of the dimension of m", resultLine);
            Assert.Equal("a, b", min.ParameterlistStr());
            // ParamListAdd appends a parameter, which then shows in the listing. A predefined
            // function lists no body.
            min.ParamListAdd(new PhysicalQuantityFunctionParam("c", Metre));
            Assert.Equal("func Min(a, b, c [m])", min.ToListString("Min"));
        }

        [Fact]
        public void DelegateTypesInvokeDirectlyAndAsynchronously()
        {
            // Each delegate type is invoked directly. The one taking an integer exponent is also
            // run through BeginInvoke and EndInvoke.
            ZeroParamFunction zero = () => Q(1, Metre);
            UnaryFunction_PQ unary = pq => pq.Multiply(pq);
            BinaryFunction_PQ_SB power = (pq, sb) => pq.Pow(sb);
            BinaryFunction_PQ_PQ sum = (pq1, pq2) => pq1.Add(pq2);
            Assert.Equal(1, ZeroParamFunction_Accessor.AttachShadow(zero).Invoke().Value);
            Assert.Equal("9 m2", UnaryFunction_PQ_Accessor.AttachShadow(unary).Invoke(Q(3, Metre)).ToString());
            BinaryFunction_PQ_SB_Accessor powerAccessor = BinaryFunction_PQ_SB_Accessor.AttachShadow(power);
            Assert.Equal("8 m3", powerAccessor.EndInvoke(powerAccessor.BeginInvoke(Q(2, Metre), 3, null, null)).ToString());
            Assert.Equal("5 m", BinaryFunction_PQ_PQ_Accessor.AttachShadow(sum).Invoke(Q(2, Metre), Q(3, Metre)).ToString());
        }
    }

    public class CommandBlockTests
    {
        [Fact]
        public void BlockSpansLinesKeepsNestedBlocksWholeAndRunsThroughTheProgram()
        {
            CalculatorEnvironment_Accessor context = CalculatorEnvironment_Accessor.AttachShadow(ExpressionTests.ProgramGlobalContext());
            CalculatorEnvironment target = (CalculatorEnvironment)context.Target;
            string resultLine = "";
            // The first line holds a top-level command and a complete nested block. So ';' splits
            // only at the top level, the nested block stays one command, and the state is left at
            // ReadCommandBlock.
            string line = "{ var a = 2; { a + 1; a * 3 }";
            ICommandsEvaluator block = PhysicalCommandBlock_Accessor.ParseCommandBlockDeclaration(target, ref line, ref resultLine);
            Assert.Equal(CommandParserState_Accessor.ReadCommandBlock, context.ParseState);
            // A '{' without its '}' raises InnerBlockCount to 1.
            line = "{ a";
            PhysicalCommandBlock_Accessor.ParseCommandBlockDeclaration(target, ref line, ref resultLine);
            Assert.Equal(1, context.CommandBlockToParseInfo.InnerBlockCount);
            // The first '}' closes the inner block and the second closes the outer one. The same
            // block is returned, and '; 9' is left in line for the caller.
            line = "} }; 9";
            Assert.Same(block, PhysicalCommandBlock_Accessor.ParseCommandBlockDeclaration(target, ref line, ref resultLine));
            Assert.Equal("; 9", line);
            Assert.Equal(CommandParserState_Accessor.ExecuteCommandLine, context.ParseState);

            PhysicalQuantityCommandsBlock_Accessor commands = PhysicalQuantityCommandsBlock_Accessor.AttachShadow(block);
            // The inner block begun on the second line is stored as its own lines, '{ a' and '}'.
            // The listing joins all commands with '; ' inside one pair of braces.
            Assert.Equal(new string[] { "var a = 2", "{ a + 1; a * 3 }", "{ a", "}" }, commands._commands);
            Assert.Equal("{ var a = 2; { a + 1; a * 3 }; { a; } }", commands.ToListString(null));
            IPhysicalQuantity result;
            // Evaluating the stored commands in the context gives 2.
            Assert.True(ICommandsEvaluator_Impl.AttachShadow(block).Evaluate(target, out result, ref resultLine));
            Assert.Equal(2, result.Value);

            // The commands can be replaced. a * 3 gives 6 because a still resolves to 2 after the
            // first run.
            ICommands_Impl.AttachShadow(block).Commands = new List<string> { "a * 3" };
            Assert.True(IEvaluator_Impl.AttachShadow(block).Evaluate(target, out result, ref resultLine));
            Assert.Equal(6, result.Value);
            Assert.True(PhysicalQuantityCommandBlock_Accessor.AttachShadow(block).Evaluate(target, out result, ref resultLine));
            // An unknown name makes the callback return false with its message.
            Assert.False(PhysicalCommandBlock_Accessor.ExecuteCommandsCallback.Invoke(target, new List<string> { "b" }, ref resultLine, out result));
            Assert.Equal("Unknown identifier 'b'", resultLine);
        }

        [Fact]
        public void BlockMustStartWithABrace()
        {
            CalculatorEnvironment_Accessor context = CalculatorEnvironment_Accessor.AttachShadow(ExpressionTests.ProgramGlobalContext());
            string resultLine = "";
            // A block declaration must open with '{'. Otherwise null is returned with the message,
            // and the state stays at ExecuteCommandLine.
            string line = "a }";
            Assert.Null(PhysicalCommandBlock_Accessor.ParseCommandBlockDeclaration((CalculatorEnvironment)context.Target, ref line, ref resultLine));
            Assert.Equal("'{' expected", resultLine);
            Assert.Equal(CommandParserState_Accessor.ExecuteCommandLine, context.ParseState);
        }
    }
}
