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
            CalculatorEnvironment.CommandBlockParseInfo info = localContext.CommandBlockToParseInfo;
            ICommandsEvaluator block = info.CommandBlock;
            StringBuilder command = new StringBuilder();
            int pos = 0;
            for (; pos < commandLine.Length; pos++)
            {
                char ch = commandLine[pos];
                if (ch == '}' && info.InnerBlockCount == 0)
                {
                    break;
                }
                if (ch == ';' && info.InnerBlockCount == 0)
                {
                    AddCommand(block, command);
                    continue;
                }
                info.InnerBlockCount += ch == '{' ? 1 : ch == '}' ? -1 : 0;
                command.Append(ch);
            }
            AddCommand(block, command);
            if (pos < commandLine.Length)
            {
                commandLine = commandLine.Substring(pos + 1).Trim();
                localContext.EndParsingCommandBlock();
            }
            else
            {
                commandLine = "";
            }
            return block;
        }

        private static void AddCommand(ICommandsEvaluator block, StringBuilder command)
        {
            string text = command.ToString().Trim();
            if (text.Length > 0)
            {
                block.Commands.Add(text);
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
