// Stand-in for the phone: starts the app headless and reads the user's typed lines from standard
// input (see README, "Start"). It quits at "quit" or at the end of the input.
using System;
using System.IO;

namespace Sandpiper.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string deviceFolder = Environment.GetEnvironmentVariable("SANDPIPER_DEVICE_DIR")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sandpiper");
            using (var phone = new Phone(deviceFolder, Environment.GetEnvironmentVariable("SANDPIPER_PLATFORM"), Console.WriteLine, crashOnUnhandled: true))
            {
                phone.Run("show");
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    Console.WriteLine("> " + line);
                    phone.Run(line);
                }
            }
            return 0;
        }
    }
}
