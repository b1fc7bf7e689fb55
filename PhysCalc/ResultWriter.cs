/*
 * Sends text to one of three targets, chosen at each write. The first is an output file, opened
 * lazily in append mode when FileNameStr is set; otherwise text goes to the ResultLines list when
 * one is assigned, and otherwise to the console. Colors are tracked in fields and applied to the
 * console only when it is the target. WriteErrorLine wraps one line in red, then resets the
 * colors.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PhysicalCalculator
{
    public class ResultWriter
    {
        public enum textMode
        {
            Normal,
            Highlight,
            Warning,
            Error
        }

        /// <summary>
        /// Setting a name directs output to that file from the next write on, when CheckFile opens
        /// it.
        /// </summary>
        public string FileNameStr = null;
        protected StreamWriter FileStreamWriter = null;
        public List<string> ResultLines = null;
        protected int LinesWritten = 0;
        /// <summary>
        /// Colors start as the console's colors at construction.
        /// </summary>
        protected ConsoleColor backgroundColor = Console.BackgroundColor;
        protected ConsoleColor foregroundColor = Console.ForegroundColor;
        /// <summary>Whether the last of the ResultLines is finished, so that the next text starts a new one.</summary>
        private bool LastLineEnded = true;

        public ResultWriter()
        {
        }

        public ResultWriter(string fileName)
        {
            FileNameStr = fileName;
        }

        public ConsoleColor BackgroundColor
        {
            get { return backgroundColor; }
            set
            {
                // Unchanged colors are skipped, so repeated SetTextMode calls leave the console
                // alone.
                if (value != backgroundColor)
                {
                    SetBackgroundColor(value);
                }
            }
        }

        public ConsoleColor ForegroundColor
        {
            get { return foregroundColor; }
            set
            {
                if (value != foregroundColor)
                {
                    SetForegroundColor(value);
                }
            }
        }

        private bool WritesToConsole
        {
            get { return FileNameStr == null && ResultLines == null; }
        }

        public void SetBackgroundColor(ConsoleColor color)
        {
            backgroundColor = color;
            if (WritesToConsole)
            {
                Console.BackgroundColor = color;
            }
        }

        public void SetForegroundColor(ConsoleColor color)
        {
            foregroundColor = color;
            if (WritesToConsole)
            {
                Console.ForegroundColor = color;
            }
        }

        /// <summary>
        /// Console.ResetColor runs whatever the target is, and the fields then take the console's
        /// colors after the reset.
        /// </summary>
        public void ResetColor()
        {
            Console.ResetColor();
            backgroundColor = Console.BackgroundColor;
            foregroundColor = Console.ForegroundColor;
        }

        public void SetTextMode(textMode tm)
        {
            switch (tm)
            {
                case textMode.Error:
                    ForegroundColor = ConsoleColor.Red;
                    break;
                case textMode.Warning:
                    ForegroundColor = ConsoleColor.Yellow;
                    break;
                case textMode.Highlight:
                    ForegroundColor = ConsoleColor.White;
                    break;
                // Normal falls here and restores the default colors.
                default:
                    ResetColor();
                    break;
            }
        }

        public void CheckFile(ref string ResultText)
        {
            // Opens at most once per name, appending with AutoFlush. On failure the name is
            // cleared, so later writes fall back to ResultLines or the console and the error is
            // not repeated.
            if (FileNameStr != null && FileStreamWriter == null)
            {
                try
                {
                    FileStreamWriter = new StreamWriter(FileNameStr, true) { AutoFlush = true };
                }
                catch (Exception e)
                {
                    ResultText = "Can't write to file '" + FileNameStr + "': " + e.Message;
                    FileNameStr = null;
                }
            }
        }

        public void WriteLine(string ResultLine)
        {
            Write(ResultLine, true);
            // Counts WriteLine calls, error lines included; Write calls are not counted.
            LinesWritten++;
        }

        public void Write(string ResultText)
        {
            Write(ResultText, false);
        }

        private void Write(string text, bool endLine)
        {
            string fileError = null;
            CheckFile(ref fileError);
            if (fileError != null)
            {
                // A failure to open the file is shown on the console directly, not through this
                // writer.
                Console.WriteLine(fileError);
            }
            if (FileStreamWriter != null)
            {
                FileStreamWriter.Write(endLine ? text + FileStreamWriter.NewLine : text);
            }
            else if (ResultLines != null)
            {
                // Text joins the last entry until a line ends. Write("a"), Write("b"),
                // WriteLine("c") give one entry, abc, and the next text starts a new entry.
                if (LastLineEnded || ResultLines.Count == 0)
                {
                    ResultLines.Add(text);
                }
                else
                {
                    ResultLines[ResultLines.Count - 1] += text;
                }
                LastLineEnded = endLine;
            }
            else if (endLine)
            {
                Console.WriteLine(text);
            }
            else
            {
                Console.Write(text);
            }
        }

        public void WriteErrorLine(string ResultLine)
        {
            SetTextMode(textMode.Error);
            WriteLine(ResultLine);
            SetTextMode(textMode.Normal);
        }

        public void Close()
        {
            if (FileStreamWriter != null)
            {
                FileStreamWriter.Flush();
                FileStreamWriter.Close();
                FileStreamWriter = null;
            }
            // The name is cleared too, so later writes do not reopen the file and go to the list
            // or the console instead.
            FileNameStr = null;
        }
    }
}
