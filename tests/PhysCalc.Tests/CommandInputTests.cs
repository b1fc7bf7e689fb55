/*
 * Tests the calculator's command input. A Commandreader reads lines from a stack of sources
 * (command-line arguments, files and text blocks), built on block, file and stack accessors. Each
 * test wraps the real object with AttachShadow to reach inner members, then reads through
 * ReadCommand or GetCommandLine with resultLine passed by ref. It checks the returned line and the
 * enter/leave trace text, which lands either in that resultLine or in a ResultWriter's line list.
 * Temporary files are created for the file cases and deleted at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PhysicalCalculator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhysCalc.Tests
{
    /// <summary>
    /// The assembly-level attribute above makes xUnit run the test collections of this assembly one
    /// after another rather than in parallel.
    /// </summary>
    public class CommandInputTests
    {
        /// <summary>
        /// Giving the writer an empty ResultLines list makes every written or echoed line collect
        /// as a separate string that tests can compare as an array.
        /// </summary>
        private static ResultWriter NewLineWriter()
        {
            ResultWriter writer = new ResultWriter();
            writer.ResultLines = new List<string>();
            return writer;
        }

        [Fact]
        public void ReaderTakesTheNewestAccessorFirstAndEchoesWhatItReads()
        {
            // The arguments a1, a2 come first. A two-line temporary file is pushed after the first
            // read, and because it is pushed last it is read before the remaining argument.
            string fileName = Path.GetTempFileName();
            File.WriteAllLines(fileName, new string[] { "f1", "f2" });
            ResultWriter writer = NewLineWriter();
            Commandreader_Accessor reader = Commandreader_Accessor.AttachShadow(new Commandreader(new string[] { "a1", "a2" }, writer));
            string resultLine = "";
            string commandLine;

            Assert.True(reader.ReadCommand(ref resultLine, out commandLine));
            Assert.Equal("a1", commandLine);
            // Pushing the file makes it the top accessor, so the next reads come from it and its
            // name is reported as the current accessor.
            reader.AddFile(fileName);
            Assert.Equal(fileName, reader.Accessor());
            Assert.True(reader.ReadCommand(ref resultLine, out commandLine));
            Assert.Equal("f1", commandLine);
            Assert.True(reader.ReadCommand(ref resultLine, out commandLine));
            // The third read after the push finds the file exhausted. It returns an empty line,
            // writes Leave file, and the reader falls back to the Arguments accessor.
            Assert.True(reader.ReadCommand(ref resultLine, out commandLine));
            Assert.Equal("", commandLine);
            Assert.Equal("Arguments", reader.Accessor());
            Assert.True(reader.ReadCommand(ref resultLine, out commandLine));
            Assert.Equal("a2", commandLine);
            // After a2 one more read still returns true. The read after that returns false with a
            // null command line and no accessor left.
            Assert.True(reader.ReadCommand(ref resultLine, out commandLine));
            Assert.False(reader.ReadCommand(ref resultLine, out commandLine));
            Assert.Null(commandLine);
            Assert.False(reader.HasAccessor());
            Assert.Null(reader.CommandAccessors);
            Assert.Null(reader.Accessor());
            // Each command read is echoed with a '> ' prefix, and the enter and leave lines of the
            // file sit in order between them. The empty lines from exhausted sources are not
            // echoed.
            Assert.Equal(new string[] { "> a1", "Enter file " + fileName, "> f1", "> f2", "Leave file " + fileName, "> a2" }, reader.ResultLineWriter.ResultLines);
            File.Delete(fileName);
        }

        [Fact]
        public void ReaderSettingsActOnTheTopAccessorElseOnTheGlobalOnes()
        {
            // With no arguments the reader starts with no accessor, so the settings go to its
            // global values.
            Commandreader_Accessor reader = Commandreader_Accessor.AttachShadow(new Commandreader(NewLineWriter()));
            reader.OutputTracelevel = TraceLevels_Accessor.High;
            reader.FormatProviderSource = FormatProviderKind_Accessor.DefaultFormatProvider;
            Assert.Equal(TraceLevels_Accessor.High, reader.GlobalOutputTracelevel);
            Assert.Equal(FormatProviderKind_Accessor.DefaultFormatProvider, reader.GlobalFormatProviderSource);

            // A block holding only whitespace lines adds no accessor.
            reader.AddCommandBlock("blank", " \n ");
            Assert.False(reader.HasAccessor());
            // With a block on top, OutputTracelevel reads the block's level, which starts as the
            // global High. Setting it changes only the block, so the global level stays High.
            reader.AddCommandBlock("block", "x\ny");
            Assert.Equal(TraceLevels_Accessor.High, reader.OutputTracelevel);
            reader.OutputTracelevel = TraceLevels_Accessor.Low;
            reader.CommandAccessors.FormatProviderSource = FormatProviderKind_Accessor.InvariantFormatProvider;
            Assert.Equal(TraceLevels_Accessor.Low, reader.CommandAccessors.OutputTracelevel);
            Assert.Equal(FormatProviderKind_Accessor.InvariantFormatProvider, reader.FormatProviderSource);
            Assert.Equal(TraceLevels_Accessor.High, reader.GlobalOutputTracelevel);

            // With echo off, reading x adds nothing to ResultLines. Write followed by WriteLine
            // forms the single line 'no echo', and the trailing Write of 'done' still appears as
            // its own entry.
            reader.WriteCommandToResultWriter = false;
            reader.Write("no ");
            reader.WriteLine("echo");
            reader.Write("done");
            string resultLine = "";
            string commandLine;
            Assert.True(reader.ReadCommand(ref resultLine, out commandLine));
            Assert.Equal("x", commandLine);
            Assert.Equal(new string[] { "no echo", "done" }, reader.ResultLineWriter.ResultLines);
        }

        [Fact]
        public void BlockAccessorHandsOutItsLinesThenEmptiesAndTraces()
        {
            // The text x, CR LF, y splits into the two lines x and y.
            CommandBlockAccessor_Accessor block = CommandBlockAccessor_Accessor.AttachShadow(new CommandBlockAccessor("blk", new CommandList("x\r\ny")));
            block.OutputTracelevel = TraceLevels_Accessor.BlockEnterLeave;
            Assert.Equal("blk", block.CommandBlockName);
            string resultLine = "";
            // Because the trace level includes block enter/leave, the first read also puts Enter
            // block blk into resultLine.
            Assert.Equal("x", block.GetCommandLine(ref resultLine));
            Assert.Equal("Enter block blk", resultLine);
            // Taking y straight from the CommandList bypasses the accessor, so LinesRead counts
            // only the one line read through GetCommandLine. The list then returns null.
            Assert.Equal("y", block.CommandBlock.GetFirst());
            Assert.Null(block.CommandBlock.GetFirst());
            Assert.False(block.IsEmpty);
            // The next read finds the list empty. It returns an empty line, writes Leave block
            // blk, marks the accessor empty and drops its CommandBlock.
            Assert.Equal("", block.GetCommandLine(ref resultLine));
            Assert.Equal("Leave block blk", resultLine);
            Assert.True(block.IsEmpty);
            Assert.Null(block.CommandBlock);
            Assert.Equal(1, block.LinesRead);

            // With _name null, Name reads as an empty string. OutTracelevel gives back the level
            // set through OutputTracelevel.
            block._name = null;
            Assert.Equal("", block.Name);
            Assert.Equal(TraceLevels_Accessor.BlockEnterLeave, block.OutTracelevel);

            // A block with no lines writes both trace messages in one read, joined by
            // Environment.NewLine, and is empty at once.
            CommandBlockAccessor_Accessor none = CommandBlockAccessor_Accessor.AttachShadow(new CommandBlockAccessor("none", new CommandList(new string[0])));
            none.OutputTracelevel = TraceLevels_Accessor.BlockEnterLeave;
            resultLine = "";
            Assert.Equal("", none.GetCommandLine(ref resultLine));
            Assert.Equal("Enter block none" + Environment.NewLine + "Leave block none", resultLine);
            Assert.True(none.IsEmpty);
        }

        [Fact]
        public void FileAccessorReportsAMissingFileAndClosesItsReader()
        {
            // A file that does not exist yields an empty line, a message naming the file in
            // resultLine, and an empty accessor.
            CommandFileAccessor_Accessor missing = CommandFileAccessor_Accessor.AttachShadow(new CommandFileAccessor(Path.Combine(Path.GetTempPath(), "no-such-physcalc-file")));
            string resultLine = "";
            Assert.Equal("", missing.GetCommandLine(ref resultLine));
            Assert.Contains("no-such-physcalc-file", resultLine);
            Assert.True(missing.IsEmpty);

            string fileName = Path.GetTempFileName();
            File.WriteAllText(fileName, "line 1\nline 2\n");
            CommandFileAccessor_Accessor file = CommandFileAccessor_Accessor.AttachShadow(new CommandFileAccessor(fileName));
            // Trace level None keeps resultLine empty on the first read. The provider set through
            // FormatProviderSrc reads back through FormatProviderSource.
            file.OutputTracelevel = TraceLevels_Accessor.None;
            file.FormatProviderSrc = FormatProviderKind_Accessor.DefaultFormatProvider;
            resultLine = "";
            Assert.Equal("line 1", file.GetCommandLine(ref resultLine));
            Assert.Equal("", resultLine);
            Assert.Equal(FormatProviderKind_Accessor.DefaultFormatProvider, file.FormatProviderSource);
            Assert.NotNull(file.FileReader);
            // Dispose clears FileReader but keeps the file name.
            file.Dispose();
            Assert.Null(file.FileReader);
            Assert.Equal(fileName, file.FileNameStr);

            // An empty file gives its enter and leave messages in one read, joined by
            // Environment.NewLine, and its reader is already cleared.
            File.WriteAllText(fileName, "");
            CommandFileAccessor_Accessor empty = CommandFileAccessor_Accessor.AttachShadow(new CommandFileAccessor(fileName));
            empty.OutputTracelevel = TraceLevels_Accessor.FileEnterLeave;
            resultLine = "";
            Assert.Equal("", empty.GetCommandLine(ref resultLine));
            Assert.Equal("Enter file " + fileName + Environment.NewLine + "Leave file " + fileName, resultLine);
            Assert.True(empty.IsEmpty);
            Assert.Null(empty.FileReader);
            File.Delete(fileName);
        }

        [Fact]
        public void StackActsOnItsTopAccessorAndPopsItWhenEmpty()
        {
            CommandAccessorStack stack = new CommandAccessorStack();
            CommandAccessorStack_Accessor accessors = CommandAccessorStack_Accessor.AttachShadow(stack);
            // GetName returns null while the stack is empty.
            Assert.Null(accessors.GetName());
            accessors.OutputTracelevel = TraceLevels_Accessor.All;

            CommandBlockAccessor block = new CommandBlockAccessor("one", new CommandList(new string[] { "1" }));
            stack.Push(block);
            // Once a block is pushed, setting the stack's trace level sets the level of that top
            // block.
            accessors.OutputTracelevel = TraceLevels_Accessor.None;
            ICommandAccessor_Impl top = ICommandAccessor_Impl.AttachShadow(block);
            Assert.Equal(TraceLevels_Accessor.None, top.OutputTracelevel);
            Assert.Equal("one", top.Name);
            string resultLine = "";
            // Reading the block's only line leaves the block on the stack. The next read returns
            // an empty line, finds the block empty and pops it, leaving the stack empty.
            Assert.Equal("1", accessors.GetCommandLine(ref resultLine));
            Assert.Single(stack);
            Assert.Equal("", accessors.GetCommandLine(ref resultLine));
            Assert.True(top.IsEmpty);
            Assert.Empty(stack);
        }
    }
}
