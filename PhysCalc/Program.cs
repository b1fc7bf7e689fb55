using System;

namespace PhysicalCalculator
{
    public class Program
    {
        /// <summary>Each argument is a command line; when they are done, commands are read from the console.</summary>
        public static void Main(string[] args)
        {
            ResultWriter resultLineWriter = new ResultWriter();
            Commandreader commandLineReader = new Commandreader(args, resultLineWriter);
            commandLineReader.ReadFromConsoleWhenEmpty = true;
            PhysCalculator calculator = new PhysCalculator(commandLineReader, resultLineWriter);
            calculator.Run();
            resultLineWriter.Close();
        }
    }
}
