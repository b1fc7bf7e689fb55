/*
 * Scans command text for a single character, a keyword or a leading identifier. Each Try method
 * trims leading white space and, on a match, writes the rest of the line back through the ref
 * string, trimmed again. The Parse methods wrap the Try methods: on a miss they set an "'x'
 * expected" message and leave the line unchanged.
 */
using System;

namespace CommandParser
{
    public class Commandhandler
    {
        public delegate bool CommandDelegate(ref string CommandLine, ref string ResultLine);

        /// <summary>
        /// Base behaviour for a line that nothing accepts: it reports the line as unknown and
        /// returns false.
        /// </summary>
        public virtual bool Command(ref string CommandLine, out string ResultLine)
        {
            ResultLine = "Unknown command '" + CommandLine + "'";
            return false;
        }

        private static bool IsIdentifierChar(char ch)
        {
            return Char.IsLetterOrDigit(ch) || ch == '_';
        }

        /// <summary>
        /// Matches without regard to case, and only as a whole word. With the keyword "set", "SET
        /// x" matches, but "settings" does not, because the character after "set" is a letter.
        /// </summary>
        public bool StartsWithKeyword(string Keyword, string CommandLine)
        {
            string line = CommandLine.TrimStart();
            return line.StartsWith(Keyword, StringComparison.OrdinalIgnoreCase)
                && (line.Length == Keyword.Length || !IsIdentifierChar(line[Keyword.Length]));
        }

        /// <summary>
        /// Returns the line unchanged when the token is not at its start.
        /// </summary>
        public string SkipToken(string Token, string CommandLine)
        {
            TryParseToken(Token, ref CommandLine);
            return CommandLine;
        }

        public bool TryParseChar(char ch, ref string CommandLine)
        {
            string line = CommandLine.TrimStart();
            if (line.Length > 0 && line[0] == ch)
            {
                CommandLine = line.Substring(1).TrimStart();
                return true;
            }
            return false;
        }

        public bool ParseChar(char ch, ref string CommandLine, ref string ResultLine)
        {
            if (TryParseChar(ch, ref CommandLine))
            {
                return true;
            }
            ResultLine = "'" + ch + "' expected";
            return false;
        }

        public bool TryParseToken(string Token, ref string CommandLine)
        {
            if (StartsWithKeyword(Token, CommandLine))
            {
                CommandLine = CommandLine.TrimStart().Substring(Token.Length).TrimStart();
                return true;
            }
            return false;
        }

        public bool ParseToken(string Token, ref string CommandLine, ref string ResultLine)
        {
            if (TryParseToken(Token, ref CommandLine))
            {
                return true;
            }
            ResultLine = "'" + Token + "' expected";
            return false;
        }

        /// <summary>
        /// An identifier must start with a letter or '_'. Otherwise Token is "" and only the
        /// trimmed line is returned. For "x1 = 2", Token is "x1" and "= 2" is returned.
        /// </summary>
        public string ReadToken(string CommandLine, out string Token)
        {
            string line = CommandLine.TrimStart();
            int length = 0;
            if (line.Length > 0 && (Char.IsLetter(line[0]) || line[0] == '_'))
            {
                while (length < line.Length && IsIdentifierChar(line[length]))
                {
                    length++;
                }
            }
            Token = line.Substring(0, length);
            return line.Substring(length).TrimStart();
        }
    }
}
