// A plain stand-in for the updater program that MiriDor starts (the OBTARAUpdateExe setting) when
// the service reports a version other than its own. The real updater is another program that
// can't be had; this one updates nothing.
using System;

namespace Updater
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("Started with: " + string.Join(" ", args));
            Console.WriteLine("This program only stands in for the updater; nothing was updated.");
            Console.WriteLine("Press any key to exit.");
            Console.ReadKey(true);
        }
    }
}
