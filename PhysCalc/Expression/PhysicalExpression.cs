/*
 * Evaluates calculator expressions to physical quantities. PhysicalExpression walks the text with
 * a cursor, uses OperatorKindExtensions to turn characters into operators and group ranks, and
 * resolves names through IEnvironment as namespaces, functions, variables or units. Evaluate is
 * the only entry point: it parses one full expression, optionally converts it to a unit given in
 * brackets, and requires that all text is consumed. Every ArgumentException thrown while parsing
 * is caught there and turned into a null result with the message in resultLine. Comparisons and
 * '!' yield dimensionless 1 or 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PhysicalCalculator.Identifiers;
using PhysicalMeasure;

namespace PhysicalCalculator.Expression
{
    /// <summary>
    /// The operators in groups of equal precedence, the groups in rising order; the first member of
    /// a group is its rank.
    /// </summary>
    public enum OperatorKind
    {
        none = 0,
        parenbegin = 1,
        parenend = 2,
        equals = 3,
        differs = 4,
        lessthan = 5,
        largerthan = 6,
        lessorequals = 7,
        largerorequals = 8,
        not = 9,
        add = 10,
        sub = 11,
        mult = 12,
        div = 13,
        pow = 14,
        root = 15,
        unaryplus = 16,
        unaryminus = 17
    }

    public static class OperatorKindExtensions
    {
        /// <summary>
        /// Maps each operator to the first member of its group, which serves as its rank. For
        /// example sub gives add (10) and div gives mult (12). The ranks rise from comparisons for
        /// equality (3) through ordering (5), sums (10) and products (12) to powers (14) and unary
        /// signs (16). not (9) and none map to themselves.
        /// </summary>
        public static OperatorKind OperatorPrecedence(OperatorKind operatoren)
        {
            switch (operatoren)
            {
                case OperatorKind.parenbegin:
                case OperatorKind.parenend:
                    return OperatorKind.parenbegin;
                case OperatorKind.equals:
                case OperatorKind.differs:
                    return OperatorKind.equals;
                case OperatorKind.lessthan:
                case OperatorKind.largerthan:
                case OperatorKind.lessorequals:
                case OperatorKind.largerorequals:
                    return OperatorKind.lessthan;
                case OperatorKind.add:
                case OperatorKind.sub:
                    return OperatorKind.add;
                case OperatorKind.mult:
                case OperatorKind.div:
                    return OperatorKind.mult;
                case OperatorKind.pow:
                case OperatorKind.root:
                    return OperatorKind.pow;
                case OperatorKind.unaryplus:
                case OperatorKind.unaryminus:
                    return OperatorKind.unaryplus;
                default:
                    return operatoren;
            }
        }

        public static OperatorKind Precedence(this OperatorKind operatoren)
        {
            return OperatorPrecedence(operatoren);
        }

        /// <summary>
        /// A lone '=' and the characters ',', '[' and ']' give none. '!' gives not, which
        /// PeekBinaryOperator does not accept as a binary operator.
        /// </summary>
        public static OperatorKind OperatorKindFromChar(char c)
        {
            switch (c)
            {
                case '(':
                    return OperatorKind.parenbegin;
                case ')':
                    return OperatorKind.parenend;
                case '<':
                    return OperatorKind.lessthan;
                case '>':
                    return OperatorKind.largerthan;
                case '!':
                    return OperatorKind.not;
                case '+':
                    return OperatorKind.add;
                case '-':
                    return OperatorKind.sub;
                case '*':
                    return OperatorKind.mult;
                case '/':
                    return OperatorKind.div;
                case '^':
                    return OperatorKind.pow;
                default:
                    return OperatorKind.none;
            }
        }

        /// <summary>The operator of c followed by '='.</summary>
        public static OperatorKind OperatorKindFromChar1Equal(char c)
        {
            switch (c)
            {
                case '=':
                    return OperatorKind.equals;
                case '!':
                    return OperatorKind.differs;
                case '<':
                    return OperatorKind.lessorequals;
                case '>':
                    return OperatorKind.largerorequals;
                default:
                    return OperatorKind.none;
            }
        }
    }

    /// <summary>
    /// The parser uses FindNameSpace, FunctionFind, VariableGet and UnitGet from this interface for
    /// name lookup, and CurrentCultureInfo for reading numbers.
    /// </summary>
    public interface IEnvironment
    {
        TraceLevels OutputTracelevel { get; set; }
        FormatProviderKind FormatProviderSource { get; set; }
        CultureInfo CurrentCultureInfo { get; }
        bool SetLocalIdentifier(string identifierName, INametableItem item);
        bool RemoveLocalIdentifier(string identifierName);
        bool FindIdentifier(string identifierName, out IEnvironment foundInContext, out INametableItem item);
        bool FindNameSpace(string nameSpaceName, out CalculatorEnvironment context);
        bool SystemSet(string systemName, out INametableItem systemItem);
        bool UnitSet(IUnitSystem unitSystem, string unitName, IPhysicalQuantity unitValue, out INametableItem unitItem);
        bool UnitGet(string unitName, out IPhysicalUnit unitValue, ref string resultLine);
        bool VariableGet(string variableName, out IPhysicalQuantity variableValue, ref string resultLine);
        bool VariableSet(string variableName, IPhysicalQuantity variableValue);
        bool FunctionFind(string functionName, out IFunctionEvaluator functionEvaluator);
    }

    /// <summary>
    /// Evaluates the text of an expression against an environment, by precedence climbing over the
    /// ranks of OperatorKindExtensions; binary operators of equal rank group from the left.
    /// </summary>
    public class PhysicalExpression
    {
        private readonly IEnvironment Environment;
        private readonly string Text;
        /// <summary>
        /// The read position in Text. It only moves forward, except where ParsePrimary rewinds
        /// after a name that is not a unit.
        /// </summary>
        private int Pos;

        /// <summary>
        /// Instances come only from Evaluate, so each evaluation starts at position 0.
        /// </summary>
        private PhysicalExpression(IEnvironment environment, string text)
        {
            Environment = environment;
            Text = text;
        }

        /// <summary>The value of the whole text, or null with the reason in resultLine.</summary>
        public static IPhysicalQuantity Evaluate(IEnvironment environment, string expression, ref string resultLine)
        {
            PhysicalExpression parser = new PhysicalExpression(environment, expression);
            try
            {
                // Starting at the lowest binary rank, equals, lets the parse take every binary
                // operator.
                IPhysicalQuantity result = parser.ParseExpression(OperatorKind.equals);
                // An optional "[unit]" suffix: in "1500 m [km]" the bracket is parsed as the
                // quantity 1 km and only its unit is used for the conversion. A failed conversion
                // becomes an error.
                if (parser.TryChar('['))
                {
                    IPhysicalQuantity unit = parser.ParseExpression(OperatorKind.equals);
                    parser.ExpectChar(']');
                    IPhysicalQuantity converted = result.ConvertTo(unit.Unit);
                    if (converted == null)
                    {
                        throw new ArgumentException("The unit " + result.Unit.Name + " can't be converted to " + unit.Unit.Name);
                    }
                    result = converted;
                }
                // Text left over is an error. In "2 3", the 3 is neither a unit nor an operator,
                // so the result is "Unexpected '3'".
                parser.SkipWhiteSpace();
                if (parser.Pos < parser.Text.Length)
                {
                    throw new ArgumentException("Unexpected '" + parser.Text.Substring(parser.Pos) + "'");
                }
                return result;
            }
            catch (ArgumentException e)
            {
                resultLine = e.Message;
                return null;
            }
        }

        private void SkipWhiteSpace()
        {
            while (Pos < Text.Length && Char.IsWhiteSpace(Text[Pos]))
            {
                Pos++;
            }
        }

        private bool TryChar(char ch)
        {
            SkipWhiteSpace();
            if (Pos < Text.Length && Text[Pos] == ch)
            {
                Pos++;
                return true;
            }
            return false;
        }

        private void ExpectChar(char ch)
        {
            if (!TryChar(ch))
            {
                throw new ArgumentException("'" + ch + "' expected");
            }
        }

        /// <summary>The binary operator at the current position, and its length in characters.</summary>
        private OperatorKind PeekBinaryOperator(out int length)
        {
            SkipWhiteSpace();
            length = 0;
            if (Pos >= Text.Length)
            {
                return OperatorKind.none;
            }
            if (Pos + 1 < Text.Length && Text[Pos + 1] == '=')
            {
                OperatorKind op = OperatorKindExtensions.OperatorKindFromChar1Equal(Text[Pos]);
                if (op != OperatorKind.none)
                {
                    length = 2;
                    return op;
                }
            }
            OperatorKind kind = OperatorKindExtensions.OperatorKindFromChar(Text[Pos]);
            // Rejects none, the parentheses (rank 1) and '!', so a character that is not an
            // operator ends the expression.
            if (kind.Precedence() < OperatorKind.equals || kind == OperatorKind.not)
            {
                return OperatorKind.none;
            }
            length = 1;
            return kind;
        }

        /// <summary>
        /// Precedence climbing: the loop takes every operator whose rank is at least minimumRank,
        /// and the right operand is parsed at rank + 1, so operators of equal rank fold to the
        /// left. In "8 - 3 - 2" the right operand stops before the second '-', giving (8 - 3) - 2 =
        /// 3. Likewise "2^3^2" gives (2^3)^2 = 64.
        /// </summary>
        private IPhysicalQuantity ParseExpression(OperatorKind minimumRank)
        {
            IPhysicalQuantity left = ParseUnary();
            int length;
            OperatorKind op = PeekBinaryOperator(out length);
            while (op != OperatorKind.none && op.Precedence() >= minimumRank)
            {
                Pos += length;
                IPhysicalQuantity right = ParseExpression(op.Precedence() + 1);
                left = Apply(op, left, right);
                op = PeekBinaryOperator(out length);
            }
            return left;
        }

        private static IPhysicalQuantity Dimensionless(double value)
        {
            return new PhysicalQuantity(value, PhysicalUnit.Dimensionless);
        }

        /// <summary>
        /// Every operator that is not arithmetic falls to the default branch, where the sign of
        /// CompareTo decides the result, so comparisons produce a dimensionless 1 or 0.
        /// </summary>
        private static IPhysicalQuantity Apply(OperatorKind op, IPhysicalQuantity left, IPhysicalQuantity right)
        {
            switch (op)
            {
                case OperatorKind.add:
                    return left.Add(right);
                case OperatorKind.sub:
                    return left.Subtract(right);
                case OperatorKind.mult:
                    return left.Multiply(right);
                case OperatorKind.div:
                    return left.Divide(right);
                case OperatorKind.pow:
                    // The exponent must convert to a dimensionless whole number. "2^-1" passes
                    // with -1, while "2^2.5" or an exponent with a unit throws.
                    IPhysicalQuantity exponent = right.ConvertTo(PhysicalUnit.Dimensionless);
                    if (exponent == null || exponent.Value != Math.Floor(exponent.Value))
                    {
                        throw new ArgumentException("The exponent must be a dimensionless whole number");
                    }
                    return left.Pow((int)exponent.Value);
                default:
                    int comparison = left.CompareTo(right);
                    bool isTrue = op == OperatorKind.equals ? comparison == 0
                        : op == OperatorKind.differs ? comparison != 0
                        : op == OperatorKind.lessthan ? comparison < 0
                        : op == OperatorKind.largerthan ? comparison > 0
                        : op == OperatorKind.lessorequals ? comparison <= 0
                        : comparison >= 0;
                    return Dimensionless(isTrue ? 1 : 0);
            }
        }

        /// <summary>
        /// The sign operators parse their operand at rank 16, above every binary rank, so "-2^2"
        /// negates 2 first and gives (-2)^2 = 4. Negation keeps the unit and flips only the value.
        /// </summary>
        private IPhysicalQuantity ParseUnary()
        {
            if (TryChar('-'))
            {
                IPhysicalQuantity operand = ParseExpression(OperatorKind.unaryplus);
                return new PhysicalQuantity(-operand.Value, operand.Unit);
            }
            if (TryChar('+'))
            {
                return ParseExpression(OperatorKind.unaryplus);
            }
            // '!' parses its operand at rank 10, so "!a + b" means !(a + b) while "!a < b" means
            // (!a) < b. The result is 1 only when the operand's value is 0, whatever its unit.
            if (TryChar('!'))
            {
                return Dimensionless(ParseExpression(OperatorKind.not + 1).Value == 0 ? 1 : 0);
            }
            return ParsePrimary();
        }

        private IPhysicalQuantity ParsePrimary()
        {
            SkipWhiteSpace();
            if (TryChar('('))
            {
                IPhysicalQuantity inner = ParseExpression(OperatorKind.equals);
                ExpectChar(')');
                return inner;
            }
            // '.' and ',' may start a number so that either decimal separator is accepted;
            // ParseNumber decides by culture.
            if (Pos < Text.Length && (Char.IsDigit(Text[Pos]) || Text[Pos] == '.' || Text[Pos] == ','))
            {
                IPhysicalQuantity number = Dimensionless(ParseNumber());
                int start = Pos;
                // A unit name directly after a number attaches to it, so "5 m" gives 5 m. If the
                // name is not a unit, Pos rewinds, including the white space skipped, and the bare
                // number is returned.
                string name = ReadIdentifier();
                string unitError = null;
                IPhysicalUnit unit = name.Length > 0 ? FindUnit(name, ref unitError) : null;
                if (unit == null)
                {
                    Pos = start;
                    return number;
                }
                if (TryChar('^'))
                {
                    // The exponent is read by ParseUnary, so "m^-1" works, and "2 m^2 * 3" is (2
                    // m²) * 3.
                    unit = Apply(OperatorKind.pow, new PhysicalQuantity(1, unit), ParseUnary()).Unit;
                }
                return new PhysicalQuantity(number.Value, unit);
            }
            string identifier = ReadIdentifier();
            if (identifier.Length == 0)
            {
                throw new ArgumentException(Pos < Text.Length ? "Unexpected '" + Text.Substring(Pos) + "'" : "Expression expected");
            }
            IEnvironment context = Environment;
            // A '.' directly after a name, with no white space between, makes that name a
            // namespace, and the next name is looked up in it. The unit lookups below still use
            // the parser's own environment.
            if (Pos < Text.Length && Text[Pos] == '.')
            {
                CalculatorEnvironment nameSpace;
                if (!Environment.FindNameSpace(identifier, out nameSpace))
                {
                    throw new ArgumentException("Unknown namespace '" + identifier + "'");
                }
                Pos++;
                context = nameSpace;
                identifier = ReadIdentifier();
            }
            // A '(' after the name makes it a function call. Otherwise a variable is tried first,
            // then a unit with value 1, so a variable hides a unit of the same name.
            if (TryChar('('))
            {
                return CallFunction(context, identifier);
            }
            string resultLine = null;
            IPhysicalQuantity value;
            if (context.VariableGet(identifier, out value, ref resultLine))
            {
                return value;
            }
            IPhysicalUnit namedUnit = FindUnit(identifier, ref resultLine);
            if (namedUnit == null)
            {
                throw new ArgumentException("Unknown identifier '" + identifier + "'");
            }
            return new PhysicalQuantity(1, namedUnit);
        }

        /// <summary>A unit by its name; a name that ends in digits is a power of the unit before them.</summary>
        private IPhysicalUnit FindUnit(string name, ref string resultLine)
        {
            IPhysicalUnit unit;
            if (Environment.UnitGet(name, out unit, ref resultLine))
            {
                return unit;
            }
            string unitName = name.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
            int exponent;
            if (unitName.Length == name.Length || !int.TryParse(name.Substring(unitName.Length), NumberStyles.None, CultureInfo.InvariantCulture, out exponent) || !Environment.UnitGet(unitName, out unit, ref resultLine))
            {
                return null;
            }
            return unit.Pow(exponent);
        }

        /// <summary>
        /// The function is found in context, but it is evaluated with the parser's own environment.
        /// </summary>
        private IPhysicalQuantity CallFunction(IEnvironment context, string functionName)
        {
            IFunctionEvaluator function;
            if (!context.FunctionFind(functionName, out function))
            {
                throw new ArgumentException("Unknown function '" + functionName + "'");
            }
            List<IPhysicalQuantity> arguments = new List<IPhysicalQuantity>();
            // "f()" yields no arguments. Arguments are split at ',', so in a culture whose decimal
            // separator is ',' the text "f(1,2)" is read as the single number 1.2.
            if (!TryChar(')'))
            {
                do
                {
                    arguments.Add(ParseExpression(OperatorKind.equals));
                }
                while (TryChar(','));
                ExpectChar(')');
            }
            IPhysicalQuantity result;
            string resultLine = "";
            // A failed call, or one that gives no value, becomes an error prefixed with the
            // function name, such as "f: no value".
            if (!function.Evaluate((CalculatorEnvironment)Environment, arguments, out result, ref resultLine) || result == null)
            {
                throw new ArgumentException(functionName + ": " + (String.IsNullOrEmpty(resultLine) ? "no value" : resultLine));
            }
            return result;
        }

        /// <summary>
        /// Skips white space even when no identifier follows; it then returns "" and leaves Pos
        /// after that white space.
        /// </summary>
        private string ReadIdentifier()
        {
            SkipWhiteSpace();
            int start = Pos;
            if (Pos < Text.Length && (Char.IsLetter(Text[Pos]) || Text[Pos] == '_'))
            {
                while (Pos < Text.Length && (Char.IsLetterOrDigit(Text[Pos]) || Text[Pos] == '_'))
                {
                    Pos++;
                }
            }
            return Text.Substring(start, Pos - start);
        }

        /// <summary>Reads the longest number at the current position in the environment's culture.</summary>
        private double ParseNumber()
        {
            CultureInfo culture = Environment.CurrentCultureInfo;
            double value = 0;
            int end = Pos;
            for (int length = 1; Pos + length <= Text.Length; length++)
            {
                double candidate;
                if (Double.TryParse(Text.Substring(Pos, length), NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, culture, out candidate))
                {
                    value = candidate;
                    end = Pos + length;
                }
                else if (!Char.IsDigit(Text[Pos + length - 1]) && "eE+-.,".IndexOf(Text[Pos + length - 1]) < 0)
                {
                    break;
                }
            }
            // Nothing parsed, as for a lone ".", raises an error rather than returning 0.
            if (end == Pos)
            {
                throw new ArgumentException("Number expected at '" + Text.Substring(Pos) + "'");
            }
            Pos = end;
            return value;
        }
    }
}
