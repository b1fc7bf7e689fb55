/*
 * Runs the whole calculator on lists of command lines and checks the collected result lines and
 * the files it saves. Run feeds the commands through a Commandreader to a PhysCalculator and
 * returns what the ResultWriter collected. The tests cover arithmetic with units, declarations and
 * their saved form, reading a saved file back, context changes, settings, error messages, the
 * handler's Command method, and the entry point running its arguments and then the console input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommandParser;
using PhysicalCalculator;
using Xunit;

namespace PhysCalc.Tests
{
    public class ProgramTests
    {
        /// <summary>Runs the commands as the program does, with the results collected in ResultLines.</summary>
        private static List<string> Run(params string[] commands)
        {
            ResultWriter writer = new ResultWriter();
            writer.ResultLines = new List<string>();
            Commandreader reader = new Commandreader(commands, writer);
            // Turned off so that the collected lines hold only results and messages, which keeps
            // the indexes the tests compare fixed.
            reader.WriteCommandToResultWriter = false;
            new PhysCalculator(reader, writer).Run();
            return writer.ResultLines;
        }

        [Fact]
        public void ExampleRunsSavesAndReadsBack()
        {
            string fileName = Path.GetTempFileName();
            List<string> results = Run("var a = 3 m", "a * 2", "unit km = 1000 m", "1 km + 500 m", "3 km [m]",
                "func sq(x [m]) { x * x }", "sq(4 m)", "system Nautical", "unit Nautical.fathom", "unit Nautical.cable = 100 fathom", "list", "save " + fileName);
            // Declarations write nothing, so the first four results are a * 2 = 6 m, 1 km + 500 m
            // = 1.5 km in the first operand's unit, 3 km converted to [m] = 3000 m, and sq(4 m) =
            // 16 m2; results[4] is the list output.
            Assert.Equal(new string[] { "6 m", "1.5 km", "3000 m", "16 m2" }, results.Take(4));
            Assert.Contains("var a = 3 m" + Environment.NewLine + "unit km = 1000 m" + Environment.NewLine + "func sq(x [m]) { x * x }", results[4]);
            string[] saved = File.ReadAllLines(fileName);
            Assert.StartsWith("// Saved ", saved[0]);
            // The save file begins with a comment line, then the system, the units, the variable
            // and the function in that order, not in the order they were typed.
            Assert.Equal(new string[] { "system Nautical", "unit km = 1000 m", "unit Nautical.fathom", "unit Nautical.cable = 100 fathom", "var a = 3 m", "func sq(x [m]) { x * x }" }, saved.Skip(1));

            // The second run reads the file back between its enter and leave lines: sq(a) = 9 m2,
            // 2 km + 3 m = 2.003 km, pace converts 1500 m to 1.5 km, and g converts 300 fathom to
            // 3 cable. After km is redefined as 500 m, pace2 gives 1500 / 500 = 3 km.
            results = Run("read " + fileName, "sq(a)", "2 km + a", "func pace(d [km]) { d }", "pace(1500 m)", "func g(c [cable]) { c }", "g(300 fathom)",
                "unit km = 500 m", "func pace2(d [km]) { d }", "pace2(1500 m)");
            Assert.Equal(new string[] { "Enter file " + fileName, "Leave file " + fileName, "9 m2", "2.003 km", "1.5 km", "3 cable", "3 km" }, results);

            // Only the current items are saved: t was removed, x holds 3 cm after set, and dm
            // comes before cm, which is defined from it.
            Run("var x = 2", "var t = 1", "unit dm = 0.1 m", "remove t", "unit cm = 0.1 dm", "set x = 3 cm", "func f(y [cm]) { y }", "save " + fileName);
            Assert.Equal(new string[] { "unit dm = 0.1 m", "unit cm = 0.1 dm", "var x = 3 cm", "func f(y [cm]) { y }" }, File.ReadAllLines(fileName).Skip(1));
            File.Delete(fileName);
        }

        [Fact]
        public void CommandsChangeTheCurrentContext()
        {
            List<string> results = Run("system Money", "unit Money.euro", "unit cent = 0.01 euro", "250 cent [euro]",
                "var b = 1", "set b = 2", "set c = 3", "b + c", "remove c", "c", "clear", "b",
                "{ var d = 4", "d * 2 }", "func f(x) {", "x + 1 }", "f(d)", "// a comment", "");
            // 250 cent in euro gives 2.5, and b + c = 2 + 3 = 5 because set c declares c. After
            // remove, c is unknown; after clear, b is unknown. The block gives d * 2 = 8, and f(d)
            // = 4 + 1 = 5 shows d still known after the block; the comment and the empty line
            // write nothing.
            Assert.Equal(new string[] { "2.5 euro", "5", "Unknown identifier 'c'", "Unknown identifier 'b'", "8", "5" }, results);
        }

        [Fact]
        public void SettingsChangeWhatIsWrittenAndHow()
        {
            List<string> results = Run("set Tracelevel = High", "func f() { 1 }", "f()", "{ 2 }", "set FormatProvider = DefaultFormatProvider",
                "set Tracelevel = None", "3", "set Tracelevel = Low", "list");
            // With Tracelevel High, the function call and the block each write Enter and Leave
            // lines around their result. None then suppresses the result of 3, and list is the
            // seventh and last line, showing Low and the chosen format provider.
            Assert.Equal(new string[] { "Enter f", "Leave f", "1", "Enter block", "Leave block", "2" }, results.Take(6));
            Assert.Contains("Tracelevel = Low" + Environment.NewLine + "FormatProvider = DefaultFormatProvider", results[6]);
            Assert.Equal(7, results.Count);
        }

        [Fact]
        public void BadLinesGiveAnErrorAndTheNextLineIsRead()
        {
            string missing = Path.Combine(Path.GetTempPath(), "no-such-physcalc-script");
            // Each bad line yields one error line and the run goes on, as the final 1 at index 10
            // shows.
            List<string> results = Run("1 m + 1 s", "var = 3", "var x 3", "unit Nosystem.u", "remove nothing", "set Tracelevel = Loud",
                "read " + missing, "save " + Path.Combine(missing, "x"), "clear 2", "f(", "1");
            Assert.Equal("The unit s is not of the dimension of m", results[0]);
            Assert.Equal("A name is expected", results[1]);
            Assert.Equal("'=' expected", results[2]);
            Assert.Equal("Unknown unit system 'Nosystem'", results[3]);
            Assert.Equal("'nothing' is not declared here", results[4]);
            Assert.Equal("'Loud' is not a value of Tracelevel", results[5]);
            Assert.StartsWith("Can't read file '" + missing + "'", results[6]);
            Assert.StartsWith("Can't save to '", results[7]);
            Assert.Equal("Unexpected '2'", results[8]);
            Assert.Equal("Unknown function 'f'", results[9]);
            Assert.Equal("1", results[10]);

            // A run that ends inside a function body reports the parser state it was left in.
            results = Run("func g(x) {", "x");
            Assert.Equal(new string[] { "The input ended inside a declaration (ReadFunctionBody)" }, results);
        }

        [Fact]
        public void CommandThroughTheHandlerAccessor()
        {
            ResultWriter writer = new ResultWriter();
            writer.ResultLines = new List<string>();
            // Command on a PhysCalculator returns true with the result for a good line, here 2 m /
            // 4 s = 0.5 m/s, and false with the error text for an unknown identifier.
            Commandhandler_Accessor calculator = Commandhandler_Accessor.AttachShadow(new PhysCalculator(new Commandreader(writer), writer));
            string line = "var v = 2 m";
            string resultLine;
            Assert.True(calculator.Command(ref line, out resultLine));
            line = "v / 4 s";
            Assert.True(calculator.Command(ref line, out resultLine));
            Assert.Equal("0.5 m/s", resultLine);
            line = "bogus ?";
            Assert.False(calculator.Command(ref line, out resultLine));
            Assert.Equal("Unknown identifier 'bogus'", resultLine);
        }

        [Fact]
        public void MainRunsItsArgumentsThenTheConsoleAndStoresResults()
        {
            string fileName = Path.GetTempFileName();
            // Console input and output are replaced by in-memory ones and restored in finally, so
            // later tests get the real console back.
            TextReader input = Console.In;
            TextWriter output = Console.Out;
            StringWriter console = new StringWriter();
            try
            {
                Console.SetIn(new StringReader("version" + Environment.NewLine + "store " + fileName + Environment.NewLine + "2 * 21" + Environment.NewLine));
                Console.SetOut(console);
                // The entry point runs its argument commands first, echoing each with "> ", then
                // reads the console lines. version writes the assembly lines, and after store the
                // result of 2 * 21 goes to the file, which holds only 42.
                typeof(PhysCalculator).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { "var a = 5 kg", "a [kg]" } });
            }
            finally
            {
                Console.SetIn(input);
                Console.SetOut(output);
            }
            string[] lines = console.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal(new string[] { "> var a = 5 kg", "> a [kg]", "5 kg", "|> PhysCalc 1.0.5060.43064 2013-11-08 23:55:28", "PhysicalMeasure 1.0.0.0 2000-01-01 00:00:00" }, lines.Take(5));
            Assert.Equal(new string[] { "42" }, File.ReadAllLines(fileName));
            File.Delete(fileName);
        }
    }
}
