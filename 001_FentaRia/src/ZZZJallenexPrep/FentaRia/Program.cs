/*
 * Command-line entry that takes one executable path. It returns 1 for a wrong argument count and 2
 * when the .config file is absent; otherwise it upgrades the config and returns 0.
 */
using System;
using System.IO;
using System.Linq;

namespace FentaRia
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Count() != 1)
                return 1;

            string filename = args[0];
            if (!File.Exists(filename + ".config"))
                return 2;                           //file does not exist


            FentaRia update = new FentaRia(filename);
            update.UpdateConfig();

            return 0;
        }
    }
}
