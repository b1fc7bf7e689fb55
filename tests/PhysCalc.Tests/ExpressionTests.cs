/*
 * Tests the expression evaluator in two parts. The first is operator ranking and character mapping
 * in OperatorKindExtensions. The second is full evaluation of text through
 * PhysicalExpression.Evaluate, run against a Global context built the way the program builds it.
 * The Evaluate helper turns each outcome into one string: the quantity formatted with the
 * context's culture, or the error text prefixed with 'error: '. That lets every case be a single
 * string comparison.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PhysicalCalculator;
using PhysicalCalculator.Expression;
using PhysicalCalculator.Identifiers;
using PhysicalMeasure;
using Xunit;
using Assert = Xunit.Assert;

namespace PhysCalc.Tests
{
    public class ExpressionTests
    {
        /// <summary>The Global context of a calculator, built as the program builds it.</summary>
        internal static CalculatorEnvironment ProgramGlobalContext()
        {
            ResultWriter writer = new ResultWriter();
            writer.ResultLines = new List<string>();
            PhysCalculator calculator = new PhysCalculator(new Commandreader(writer), writer);
            // PrivateObject reads the calculator's non-public GlobalContext field by reflection.
            // The context therefore holds whatever the calculator set up, such as the Predefined
            // namespace used below.
            return (CalculatorEnvironment)new PrivateObject(calculator).GetField("GlobalContext");
        }

        private static string Evaluate(CalculatorEnvironment context, string expression)
        {
            string resultLine = "";
            IPhysicalQuantity value = PhysicalExpression.Evaluate(context, expression, ref resultLine);
            // A null quantity marks failure, and the message is then in resultLine.
            return value == null ? "error: " + resultLine : value.ToString(context.CurrentCultureInfo);
        }

        [Fact]
        public void OperatorsRankByTheirGroups()
        {
            // Precedence maps an operator to the first member of its group. So div ranks as mult,
            // sub as add, largerorequals as lessthan, and unaryminus as unaryplus.
            Assert.Equal(OperatorKind_Accessor.mult, OperatorKindExtensions_Accessor.Precedence(OperatorKind_Accessor.div));
            Assert.Equal(OperatorKind_Accessor.add, OperatorKindExtensions_Accessor.OperatorPrecedence(OperatorKind_Accessor.sub));
            Assert.Equal(OperatorKind_Accessor.lessthan, OperatorKindExtensions_Accessor.Precedence(OperatorKind_Accessor.largerorequals));
            Assert.Equal(OperatorKind_Accessor.unaryplus, OperatorKindExtensions_Accessor.Precedence(OperatorKind_Accessor.unaryminus));
            Assert.Equal(OperatorKind_Accessor.none, OperatorKindExtensions_Accessor.Precedence(OperatorKind_Accessor.none));
            Assert.True(OperatorKindExtensions_Accessor.Precedence(OperatorKind_Accessor.pow) > OperatorKindExtensions_Accessor.Precedence(OperatorKind_Accessor.mult));
            Assert.True(OperatorKindExtensions_Accessor.Precedence(OperatorKind_Accessor.differs) < OperatorKindExtensions_Accessor.Precedence(OperatorKind_Accessor.not));
            Assert.Equal(17, OperatorKind_Accessor.AttachShadow(OperatorKind_Accessor.unaryminus).value__);

            // OperatorKindFromChar maps a single character, and a lone '=' is no operator.
            // OperatorKindFromChar1Equal maps a character followed by '=': '!' gives differs and
            // '<' gives lessorequals, while '+' has no such form.
            Assert.Equal(OperatorKind_Accessor.pow, OperatorKindExtensions_Accessor.OperatorKindFromChar('^'));
            Assert.Equal(OperatorKind_Accessor.parenbegin, OperatorKindExtensions_Accessor.OperatorKindFromChar('('));
            Assert.Equal(OperatorKind_Accessor.none, OperatorKindExtensions_Accessor.OperatorKindFromChar('='));
            Assert.Equal(OperatorKind_Accessor.differs, OperatorKindExtensions_Accessor.OperatorKindFromChar1Equal('!'));
            Assert.Equal(OperatorKind_Accessor.lessorequals, OperatorKindExtensions_Accessor.OperatorKindFromChar1Equal('<'));
            Assert.Equal(OperatorKind_Accessor.none, OperatorKindExtensions_Accessor.OperatorKindFromChar1Equal('+'));
        }

        [Fact]
        public void EvaluatesQuantitiesWithUnitsAndConvertsThem()
        {
            CalculatorEnvironment context = ProgramGlobalContext();
            // a is 3 m and km is defined as 1000 m. So '1 km + 500 m [m]' gives 1500 m, and a / 2
            // = 1.5 m shown in km is 0.0015 km.
            context.VariableSetLocal("a", new PhysicalQuantity(3, PhysicalUnit.FromName("m")));
            INametableItem km;
            context.UnitSet(null, "km", new PhysicalQuantity(1000, PhysicalUnit.FromName("m")), out km);
            Assert.Equal("1500 m", Evaluate(context, "1 km + 500 m [m]"));
            Assert.Equal("12 m2", Evaluate(context, "a * 4 m"));
            Assert.Equal("9.81 m/s2", Evaluate(context, "9.81 m/s^2"));
            Assert.Equal("0.0015 km", Evaluate(context, "a / 2 [km]"));
            Assert.Equal("8 m3", Evaluate(context, "Pow(2 m, 3)"));
            // The exponent 3 km / 1000 m reduces to the dimensionless 3. So 2 ^ 3 = 8, and the
            // third root of 8 is 2.
            Assert.Equal("8", Evaluate(context, "2 ^ (3 km / 1000 m)"));
            Assert.Equal("2", Evaluate(context, "Root(8, 3 km / 1000 m)"));
            // Names can carry a namespace: Global for the context's own variables and Predefined
            // for built-in constants.
            Assert.Equal("3 m", Evaluate(context, "Global.a"));
            Assert.Equal("3.14159265358979", Evaluate(context, "Predefined.pi"));
        }

        [Fact]
        public void PrecedenceAndComparisons()
        {
            CalculatorEnvironment context = ProgramGlobalContext();
            Assert.Equal("14", Evaluate(context, "2 + 3 * 4"));
            Assert.Equal("20", Evaluate(context, "(2 + 3) * 4"));
            // 8 / 4 / 2 = 1 shows left association, and 2 ^ 3 ^ 2 = 64 is (2 ^ 3) ^ 2. -2 ^ 2 = 4
            // shows unary minus applies before ^. In 3 m^2 * 3 the ^ binds to the unit.
            Assert.Equal("1", Evaluate(context, "8 / 4 / 2"));
            Assert.Equal("64", Evaluate(context, "2 ^ 3 ^ 2"));
            Assert.Equal("4", Evaluate(context, "-2 ^ 2"));
            Assert.Equal("-1", Evaluate(context, "2 - 3"));
            Assert.Equal("9 m2", Evaluate(context, "3 m^2 * 3"));
            // Comparisons yield 1 or 0. 100 m / 100 equals 1 m, so != gives 0, and 2 <= 2 == 1 is
            // read as (2 <= 2) == 1.
            Assert.Equal("1", Evaluate(context, "2 m > 1 m"));
            Assert.Equal("0", Evaluate(context, "1 m != 100 m / 100"));
            Assert.Equal("1", Evaluate(context, "2 <= 2 == 1"));
            // !1 + 1 gives 0, so ! negates the whole sum 2 rather than adding 1 to !1.
            Assert.Equal("0", Evaluate(context, "!1 + 1"));
            Assert.Equal("1", Evaluate(context, "!0 == 1"));
        }

        [Fact]
        public void ErrorsComeBackAsMessages()
        {
            CalculatorEnvironment context = ProgramGlobalContext();
            Assert.Equal("error: The unit s is not of the dimension of m", Evaluate(context, "1 m + 2 s"));
            // Comparing quantities of different dimensions fails with the same message as adding
            // them.
            Assert.Equal("error: The unit s is not of the dimension of m", Evaluate(context, "1 m < 2 s"));
            Assert.Equal("error: The unit m can't be converted to s", Evaluate(context, "1 m [s]"));
            Assert.Equal("error: Unknown identifier 'nothing'", Evaluate(context, "nothing * 2"));
            // m99999999999 is reported as one unknown identifier, not read as the unit m.
            Assert.Equal("error: Unknown identifier 'm99999999999'", Evaluate(context, "m99999999999"));
            Assert.Equal("error: Unknown namespace 'Nowhere'", Evaluate(context, "Nowhere.x"));
            Assert.Equal("error: Unknown function 'f'", Evaluate(context, "f(1)"));
            // A fractional exponent is refused, and so is an exponent that carries a unit.
            Assert.Equal("error: The exponent must be a dimensionless whole number", Evaluate(context, "2 ^ 0.5"));
            Assert.Equal("error: The exponent must be a dimensionless whole number", Evaluate(context, "2 ^ 2 m"));
            Assert.Equal("error: ')' expected", Evaluate(context, "(1 + 2"));
            // Text left over after a complete expression is reported together with that remainder.
            Assert.Equal("error: Unexpected ') * 2'", Evaluate(context, "1) * 2"));
            Assert.Equal("error: Expression expected", Evaluate(context, "1 +"));
            Assert.Equal("error: Min: 2 arguments expected, 1 given", Evaluate(context, "Min(1)"));
        }
    }
}
