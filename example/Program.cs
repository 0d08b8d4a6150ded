using System;
using System.IO;

namespace Example
{
    /// <summary>The start: reads the commands from the script file given as argument, else from standard input.</summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            Start start = new Start(Console.Out);
            start.Boot();
            start.Run(input);
            start.Quit();
            return 0;
        }
    }
}
