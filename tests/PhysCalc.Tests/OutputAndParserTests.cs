/*
 * Tests the ResultWriter and the base Commandhandler. The writer tests show Write pieces joined
 * into one collected line at each WriteLine, text modes setting console colours, and a writer with
 * a file name opening the file in CheckFile, releasing it in Close and reporting a path it cannot
 * use. The parser tests show the token helpers consuming keywords, characters and identifiers
 * without regard to case, and the base handler rejecting a command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CommandParser;
using PhysicalCalculator;
using Xunit;

namespace PhysCalc.Tests
{
    public class OutputTests
    {
        [Fact]
        public void WriterCollectsLinesAndWritesErrorsInRed()
        {
            ResultWriter_Accessor writer = ResultWriter_Accessor.AttachShadow(new ResultWriter());
            // With ResultLines set, each finished line is collected: the first Write and the
            // WriteLine after it form "7 kg + 2 kg", and the pending "= 9 kg" is closed by the
            // empty WriteLine.
            writer.ResultLines = new List<string>();
            writer.Write("7 kg");
            writer.WriteLine(" + 2 kg");
            writer.Write("= 9 kg");
            // Warning mode sets yellow and Highlight sets white; the colours can also be set
            // directly.
            writer.SetTextMode(ResultWriter_Accessor.textMode.Warning);
            Assert.Equal(ConsoleColor.Yellow, writer.foregroundColor);
            writer.SetTextMode(ResultWriter_Accessor.textMode.Highlight);
            Assert.Equal(ConsoleColor.White, writer.ForegroundColor);
            writer.ForegroundColor = ConsoleColor.Green;
            writer.BackgroundColor = ConsoleColor.Blue;
            Assert.Equal(ConsoleColor.Blue, writer.backgroundColor);
            writer.WriteLine("");
            // After WriteErrorLine the foreground is back at the console's own colour, and three
            // lines have been counted.
            writer.WriteErrorLine("bad");
            Assert.Equal(new string[] { "7 kg + 2 kg", "= 9 kg", "bad" }, writer.ResultLines);
            Assert.Equal(3, writer.LinesWritten);
            Assert.Equal(Console.ForegroundColor, writer.foregroundColor);
            Assert.Equal(0, ResultWriter_Accessor.textMode.Normal.value__);
            Assert.Equal(3, ResultWriter_Accessor.textMode.Error.value__);
        }

        [Fact]
        public void WriterWritesToItsFileUntilClosed()
        {
            // GetTempFileName creates the file, so it is deleted first and CheckFile opens it
            // again; a resultText still null means no error.
            string fileName = Path.GetTempFileName();
            File.Delete(fileName);
            ResultWriter_Accessor writer = ResultWriter_Accessor.AttachShadow(new ResultWriter(fileName));
            string resultText = null;
            writer.CheckFile(ref resultText);
            Assert.Null(resultText);
            Assert.NotNull(writer.FileStreamWriter);
            writer.WriteLine("one");
            // The file is opened with FileShare.ReadWrite because the writer still holds it, and
            // the line is already readable before Close.
            using (StreamReader written = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Equal("one", written.ReadLine());
            }
            // Close drops both the stream writer and the file name.
            writer.Close();
            Assert.Null(writer.FileStreamWriter);
            Assert.Null(writer.FileNameStr);
            Assert.Equal(new string[] { "one" }, File.ReadAllLines(fileName));
            File.Delete(fileName);

            // A path under the deleted temp file name cannot be created; CheckFile then puts a
            // message naming the file into resultText and clears FileNameStr.
            writer.FileNameStr = Path.Combine(fileName, "missing-folder", "results.txt");
            writer.CheckFile(ref resultText);
            Assert.Contains("results.txt", resultText);
            Assert.Null(writer.FileNameStr);
        }
    }

    public class ParserTests
    {
        [Fact]
        public void TokenHelpersConsumeWhatIsThereAndSayWhatIsMissing()
        {
            Commandhandler_Accessor handler = Commandhandler_Accessor.AttachShadow(new Commandhandler());
            // StartsWithKeyword ignores leading spaces and case but needs the whole word, so
            // "variable" does not start with var. SkipToken removes the token and the spaces after
            // it, and leaves the line unchanged when the token is only the start of a longer word.
            Assert.True(handler.StartsWithKeyword("var", "  VAR x"));
            Assert.False(handler.StartsWithKeyword("var", "variable"));
            Assert.Equal("x = 1", handler.SkipToken("set", " Set  x = 1"));
            Assert.Equal("settle", handler.SkipToken("set", "settle"));

            // TryParseChar consumes "(" and the spaces around it. ParseChar and ParseToken fail on
            // a mismatch, leave the line as it was and write the expected-character message, while
            // TryParseToken matches "A" against "a".
            string line = " ( a";
            string resultLine = "";
            Assert.True(handler.TryParseChar('(', ref line));
            Assert.Equal("a", line);
            Assert.False(handler.ParseChar(')', ref line, ref resultLine));
            Assert.Equal("')' expected", resultLine);
            Assert.False(handler.ParseToken("b", ref line, ref resultLine));
            Assert.Equal("'b' expected", resultLine);
            Assert.True(handler.TryParseToken("A", ref line));
            Assert.Equal("", line);

            string token;
            // ReadToken returns the rest of the line after an identifier, here "_x2"; a line
            // starting with a digit gives an empty token and the unchanged line.
            Assert.Equal("+ 1", handler.ReadToken(" _x2 + 1", out token));
            Assert.Equal("_x2", token);
            Assert.Equal("2x", handler.ReadToken("2x", out token));
            Assert.Equal("", token);
        }

        [Fact]
        public void BaseHandlerKnowsNoCommand()
        {
            Commandhandler_Accessor handler = Commandhandler_Accessor.AttachShadow(new Commandhandler());
            string line = "anything";
            string resultLine;
            // The base handler knows no commands, so Command returns false with a message that
            // includes the line.
            Assert.False(handler.Command(ref line, out resultLine));
            Assert.Contains("anything", resultLine);

            // A CommandDelegate takes the line and the result by ref; this one puts the
            // upper-cased line into the result.
            Commandhandler.CommandDelegate upper = (ref string commandLine, ref string result) => { result = commandLine.ToUpperInvariant(); return true; };
            Assert.True(Commandhandler_Accessor.CommandDelegate.AttachShadow(upper).Invoke(ref line, ref resultLine));
            Assert.Equal("ANYTHING", resultLine);
        }
    }
}
