/*
 * Supplies command lines from a stack of sources (argument lists, text blocks and files) and falls
 * back to the console when the stack is empty. Commandreader pushes each new source on top, so a
 * file added while a block is being read is read first, and then the block resumes. Each source
 * returns "" on the call that finds it exhausted, and the stack pops it only after that call, so
 * the leave message still gets out. Enter and leave messages travel through ResultLine, and
 * ReadCommand writes them out and clears them before the line is used.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PhysicalCalculator
{
    /// <summary>
    /// The flags combine by bits: Normal is 0x03, High is 0x0F and All is 0x1F. Accessors test
    /// single bits such as BlockEnterLeave with '&amp;'.
    /// </summary>
    [Flags]
    public enum TraceLevels : byte
    {
        None = 0x00,
        Results = 0x01,
        FileEnterLeave = 0x02,
        FunctionEnterLeave = 0x04,
        BlockEnterLeave = 0x08,
        Debug = 0x10,

        Low = Results,
        Normal = Results | FileEnterLeave,
        High = Normal | FunctionEnterLeave | BlockEnterLeave,
        All = High | Debug
    }

    /// <summary>
    /// This file only stores this value per accessor and globally and passes it along; it does not
    /// interpret it.
    /// </summary>
    public enum FormatProviderKind
    {
        InvariantFormatProvider = 0,
        DefaultFormatProvider = 1,
        InheritedFormatProvider = 2
    }

    public interface ICommandAccessor
    {
        string Name { get; }
        TraceLevels OutputTracelevel { get; set; }
        FormatProviderKind FormatProviderSource { get; set; }
        bool IsEmpty { get; }
        string GetCommandLine(ref string ResultLine);
    }

    public abstract class CommandAccessor : ICommandAccessor
    {
        protected string _name;
        /// <summary>
        /// The starting value is overwritten by AddAccessor with the reader's effective level when
        /// the accessor is pushed.
        /// </summary>
        protected TraceLevels OutTracelevel = TraceLevels.Normal;
        protected FormatProviderKind FormatProviderSrc = FormatProviderKind.InheritedFormatProvider;
        /// <summary>
        /// Counts the lines returned so far. It is still zero at the end only when the source had
        /// no lines, and that case makes the enter and leave messages merge.
        /// </summary>
        protected int LinesRead = 0;

        protected CommandAccessor(string name)
        {
            _name = name;
        }

        public string Name
        {
            // A null name reads as "".
            get { return _name ?? ""; }
            set { _name = value; }
        }

        public TraceLevels OutputTracelevel
        {
            get { return OutTracelevel; }
            set { OutTracelevel = value; }
        }

        public FormatProviderKind FormatProviderSource
        {
            get { return FormatProviderSrc; }
            set { FormatProviderSrc = value; }
        }

        public abstract bool IsEmpty { get; }

        public abstract string GetCommandLine(ref string ResultLine);
    }

    /// <summary>
    /// A first-in, first-out queue of lines that GetFirst consumes.
    /// </summary>
    public class CommandList
    {
        private readonly List<string> Lines;

        public CommandList(string[] commandLines)
        {
            Lines = new List<string>(commandLines);
        }

        /// <summary>
        /// "\r\n" comes first because String.Split takes the first matching separator, so a CRLF
        /// pair ends one line and does not leave an empty line. StringSplitOptions.None keeps blank
        /// lines, and a trailing newline adds a final "".
        /// </summary>
        public CommandList(string commands)
            : this(commands.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None))
        {
        }

        /// <summary>
        /// null means no lines remain. A blank line comes back as "", so callers must test for null
        /// rather than for empty.
        /// </summary>
        public string GetFirst()
        {
            if (Lines.Count == 0)
            {
                return null;
            }
            string line = Lines[0];
            Lines.RemoveAt(0);
            return line;
        }
    }

    public class CommandBlockAccessor : CommandAccessor
    {
        protected CommandList CommandBlock;

        public CommandBlockAccessor(string commandBlockName, CommandList commandBlock)
            : base(commandBlockName)
        {
            CommandBlock = commandBlock;
        }

        public string CommandBlockName
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// Becomes true only after a GetCommandLine call has found the list exhausted, not right
        /// after the last line.
        /// </summary>
        public override bool IsEmpty
        {
            get { return CommandBlock == null; }
        }

        /// <summary>
        /// On the first call the enter message is set. If the list is already empty, that same call
        /// adds the leave message after a newline, so an empty block "B" gives "Enter block B", a
        /// newline, and then "Leave block B". Otherwise the leave message comes alone on the call
        /// after the last line, which returns "".
        /// </summary>
        public override string GetCommandLine(ref string ResultLine)
        {
            if (CommandBlock == null)
            {
                return "";
            }
            bool traceBlock = (OutputTracelevel & TraceLevels.BlockEnterLeave) != 0;
            if (LinesRead == 0 && traceBlock)
            {
                ResultLine = "Enter block " + Name;
            }
            string line = CommandBlock.GetFirst();
            if (line == null)
            {
                // Dropping the list makes IsEmpty true, which lets CommandAccessorStack pop this
                // accessor.
                CommandBlock = null;
                if (traceBlock)
                {
                    ResultLine = (LinesRead == 0 ? ResultLine + Environment.NewLine : "") + "Leave block " + Name;
                }
                return "";
            }
            LinesRead++;
            return line;
        }
    }

    /// <summary>
    /// Opens the file lazily on the first read. It counts as empty once its name is cleared, which
    /// happens after a failed open or at the end of the file.
    /// </summary>
    public class CommandFileAccessor : CommandAccessor, IDisposable
    {
        protected StreamReader FileReader;

        public CommandFileAccessor(string fileName)
            : base(fileName)
        {
        }

        public string FileNameStr
        {
            get { return _name; }
            set { _name = value; }
        }

        public override bool IsEmpty
        {
            get { return String.IsNullOrWhiteSpace(FileNameStr); }
        }

        public override string GetCommandLine(ref string ResultLine)
        {
            if (IsEmpty)
            {
                return "";
            }
            bool traceFile = (OutputTracelevel & TraceLevels.FileEnterLeave) != 0;
            if (FileReader == null)
            {
                try
                {
                    // A failed open puts the reason in ResultLine and clears the name so the stack
                    // pops this accessor. The name is read for the message before it is cleared.
                    FileReader = File.OpenText(FileNameStr);
                }
                catch (Exception e)
                {
                    ResultLine = "Can't read file '" + FileNameStr + "': " + e.Message;
                    FileNameStr = null;
                    return "";
                }
                if (traceFile)
                {
                    ResultLine = "Enter file " + FileNameStr;
                }
            }
            string line = FileReader.ReadLine();
            if (line == null)
            {
                if (traceFile)
                {
                    // The file name is still set here, so the message can show it. On an empty
                    // file the enter message from this same call is kept before the leave message.
                    ResultLine = (LinesRead == 0 ? ResultLine + Environment.NewLine : "") + "Leave file " + FileNameStr;
                }
                // The reader is closed before the name is cleared, and clearing the name is what
                // makes IsEmpty true.
                Dispose();
                FileNameStr = null;
                return "";
            }
            LinesRead++;
            return line;
        }

        /// <summary>
        /// Can be called more than once, because the field is nulled after Close.
        /// </summary>
        public void Dispose()
        {
            if (FileReader != null)
            {
                FileReader.Close();
                FileReader = null;
            }
        }
    }

    /// <summary>
    /// The getters use Peek, which throws InvalidOperationException on an empty stack, while the
    /// setters ignore an empty stack. Commandreader checks HasAccessor before it reads them.
    /// </summary>
    public class CommandAccessorStack : Stack<ICommandAccessor>
    {
        public TraceLevels OutputTracelevel
        {
            get { return Peek().OutputTracelevel; }
            set
            {
                if (Count > 0)
                {
                    Peek().OutputTracelevel = value;
                }
            }
        }

        public FormatProviderKind FormatProviderSource
        {
            get { return Peek().FormatProviderSource; }
            set
            {
                if (Count > 0)
                {
                    Peek().FormatProviderSource = value;
                }
            }
        }

        public string GetName()
        {
            return Count > 0 ? Peek().Name : null;
        }

        /// <summary>
        /// Pops the top accessor only after reading from it, so the "" and the leave message of its
        /// final call are still returned. Peek throws if the stack is empty.
        /// </summary>
        public string GetCommandLine(ref string ResultLine)
        {
            ICommandAccessor accessor = Peek();
            string line = accessor.GetCommandLine(ref ResultLine);
            if (accessor.IsEmpty)
            {
                Pop();
            }
            return line;
        }
    }

    public class Commandreader
    {
        /// <summary>
        /// Stays null until the first accessor is added and is set back to null when the stack
        /// drains, so HasAccessor is the test for whether any source is active.
        /// </summary>
        protected CommandAccessorStack CommandAccessors = null;
        public ResultWriter ResultLineWriter;
        /// <summary>
        /// The echo goes only to ResultLineWriter and never to the console.
        /// </summary>
        public bool WriteCommandToResultWriter = true;
        public bool ReadFromConsoleWhenEmpty = false;
        public TraceLevels GlobalOutputTracelevel = TraceLevels.Normal;
        public FormatProviderKind GlobalFormatProviderSource = FormatProviderKind.InvariantFormatProvider;

        public Commandreader(ResultWriter resultLineWriter = null)
        {
            ResultLineWriter = resultLineWriter;
        }

        /// <summary>
        /// Each argument becomes one command line of a block named "Arguments".
        /// </summary>
        public Commandreader(string[] args, ResultWriter resultLineWriter = null)
            : this(resultLineWriter)
        {
            if (args != null && args.Length > 0)
            {
                AddCommandList("Arguments", args);
            }
        }

        /// <summary>
        /// Reads and writes go to the top accessor while one exists and to the global value
        /// otherwise. A level set while a file is read is therefore lost when that file is popped.
        /// </summary>
        public TraceLevels OutputTracelevel
        {
            get { return HasAccessor() ? CommandAccessors.OutputTracelevel : GlobalOutputTracelevel; }
            set
            {
                if (HasAccessor())
                {
                    CommandAccessors.OutputTracelevel = value;
                }
                else
                {
                    GlobalOutputTracelevel = value;
                }
            }
        }

        public FormatProviderKind FormatProviderSource
        {
            get { return HasAccessor() ? CommandAccessors.FormatProviderSource : GlobalFormatProviderSource; }
            set
            {
                if (HasAccessor())
                {
                    CommandAccessors.FormatProviderSource = value;
                }
                else
                {
                    GlobalFormatProviderSource = value;
                }
            }
        }

        public void Write(string Line)
        {
            if (ResultLineWriter != null)
            {
                ResultLineWriter.Write(Line);
            }
            else
            {
                Console.Write(Line);
            }
        }

        public void WriteLine(string Line)
        {
            if (ResultLineWriter != null)
            {
                ResultLineWriter.WriteLine(Line);
            }
            else
            {
                Console.WriteLine(Line);
            }
        }

        /// <summary>
        /// A new source takes the current effective trace level, either from the accessor below it
        /// or from the global value. FormatProviderSource is not copied, so the accessor keeps its
        /// Inherited default.
        /// </summary>
        private void AddAccessor(ICommandAccessor accessor)
        {
            accessor.OutputTracelevel = OutputTracelevel;
            if (CommandAccessors == null)
            {
                CommandAccessors = new CommandAccessorStack();
            }
            CommandAccessors.Push(accessor);
        }

        public void AddCommandList(string CommandListName, string[] ListOfCommands)
        {
            AddAccessor(new CommandBlockAccessor(CommandListName, new CommandList(ListOfCommands)));
        }

        /// <summary>
        /// Blank text adds no source, whereas AddCommandList always adds one.
        /// </summary>
        public void AddCommandBlock(string CommandBlockName, string CommandBlock)
        {
            if (!String.IsNullOrWhiteSpace(CommandBlock))
            {
                AddAccessor(new CommandBlockAccessor(CommandBlockName, new CommandList(CommandBlock)));
            }
        }

        /// <summary>
        /// The file is only opened by the first read, so a bad name shows up then as a message.
        /// </summary>
        public void AddFile(string filename)
        {
            AddAccessor(new CommandFileAccessor(filename));
        }

        public bool HasAccessor()
        {
            return CommandAccessors != null && CommandAccessors.Count > 0;
        }

        public string Accessor()
        {
            return HasAccessor() ? CommandAccessors.GetName() : null;
        }

        /// <summary>
        /// Returns true whenever a source existed, even when the line is the "" of its ending call.
        /// It returns false only when no source is left and the console is either not used or is at
        /// end of input.
        /// </summary>
        public virtual bool ReadCommand(ref string ResultLine, out string CommandLine)
        {
            if (HasAccessor())
            {
                CommandLine = CommandAccessors.GetCommandLine(ref ResultLine);
                if (CommandAccessors.Count == 0)
                {
                    CommandAccessors = null;
                }
                // Flushes the enter, leave or error text here, so callers get an empty ResultLine
                // alongside the command.
                if (!String.IsNullOrEmpty(ResultLine))
                {
                    WriteLine(ResultLine);
                    ResultLine = "";
                }
                // Echoes the line only when it has content, prefixed with "> ". Console input is
                // never echoed.
                if (WriteCommandToResultWriter && ResultLineWriter != null && !String.IsNullOrWhiteSpace(CommandLine))
                {
                    ResultLineWriter.WriteLine("> " + CommandLine);
                }
                return true;
            }
            CommandLine = null;
            if (ReadFromConsoleWhenEmpty)
            {
                Console.Write("|> ");
                CommandLine = Console.ReadLine();
            }
            return CommandLine != null;
        }
    }
}
