using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CommandParser;
using PhysicalCalculator.Identifiers;
using PhysicalMeasure;

namespace PhysicalCalculator.CommandBlock
{
    public static class PhysicalCommandBlock
    {
        public delegate bool ExecuteCommandsFunc(CalculatorEnvironment localContext, List<string> FuncBodyCommands, ref string funcBodyResult, out IPhysicalQuantity functionResult);

        public static ExecuteCommandsFunc ExecuteCommandsCallback;

        private static readonly Commandhandler TokenParser = new Commandhandler();

        /// <summary>
        /// Parses { COMMANDS } as far as the line goes; the progress is kept in the context, so the
        /// next line continues the block until the brace that closes it. Commands are split at ';'
        /// and at line ends, but not inside nested braces. Returns the block, or null on an error.
        /// </summary>
        public static ICommandsEvaluator ParseCommandBlockDeclaration(CalculatorEnvironment localContext, ref string commandLine, ref string resultLine)
        {
            if (localContext.ParseState != CommandParserState.ReadCommandBlock)
            {
                if (!TokenParser.ParseChar('{', ref commandLine, ref resultLine))
                {
                    return null;
                }
                localContext.BeginParsingCommandBlock();
            }
            ICommandsEvaluator block = localContext.CommandBlockToParseInfo.CommandBlock;
            int end = AddCommands(block.Commands, commandLine, ref localContext.CommandBlockToParseInfo.InnerBlockCount);
            commandLine = end < 0 ? "" : commandLine.Substring(end + 1).Trim();
            if (end >= 0)
            {
                localContext.EndParsingCommandBlock();
            }
            return block;
        }

        /// <summary>
        /// Adds the commands of a line, split at ';' but not inside nested braces, up to the brace
        /// that closes the block; returns that brace's position, or -1 when the line ends first.
        /// </summary>
        public static int AddCommands(List<string> commands, string commandLine, ref int innerBlockCount)
        {
            StringBuilder command = new StringBuilder();
            int pos = 0;
            for (; pos < commandLine.Length; pos++)
            {
                char ch = commandLine[pos];
                if (ch == '}' && innerBlockCount == 0)
                {
                    break;
                }
                if (ch == ';' && innerBlockCount == 0)
                {
                    AddCommand(commands, command);
                    continue;
                }
                innerBlockCount += ch == '{' ? 1 : ch == '}' ? -1 : 0;
                command.Append(ch);
            }
            AddCommand(commands, command);
            return pos < commandLine.Length ? pos : -1;
        }

        private static void AddCommand(List<string> commands, StringBuilder command)
        {
            string text = command.ToString().Trim();
            if (text.Length > 0)
            {
                commands.Add(text);
            }
            command.Clear();
        }
    }

    public abstract class PhysicalQuantityCommandBlock : IEvaluator
    {
        public abstract string ToListString(string name);

        public abstract bool Evaluate(CalculatorEnvironment localContext, out IPhysicalQuantity functionResult, ref string resultLine);

        public void WriteToTextFile(string name, StreamWriter file)
        {
            file.WriteLine(ToListString(name));
        }
    }

    public class PhysicalQuantityCommandsBlock : PhysicalQuantityCommandBlock, ICommandsEvaluator
    {
        protected List<string> _commands = new List<string>();

        public List<string> Commands
        {
            get { return _commands; }
            set { _commands = value; }
        }

        public override string ToListString(string name)
        {
            return "{ " + String.Join("; ", _commands) + " }";
        }

        /// <summary>Runs the commands in the given context; the result is the value of the last expression.</summary>
        public override bool Evaluate(CalculatorEnvironment localContext, out IPhysicalQuantity commandBlockResult, ref string resultLine)
        {
            return PhysicalCommandBlock.ExecuteCommandsCallback(localContext, _commands, ref resultLine, out commandBlockResult);
        }
    }
}
