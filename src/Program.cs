/*
 * Extracts a zip archive (first argument) into a destination folder (second argument) using
 * DotNetZip, and returns 0 on success or -1 on a wrong argument count or any exception.
 */
using System.Linq;

namespace Unzipper
{
    using System;

    using Ionic.Zip;

    class Program
    {
        static int Main(string[] args)
        {
            if (args.Count() != 2)
            {
                Console.WriteLine("Wrong number of arguments.");
                return -1;
            }

            var sourceZip = args[0];
            var destination = args[1];

            try
            {
                Console.WriteLine("Unzipping...");
                // The using block disposes the archive even when extraction throws.
                using (var zipFile = ZipFile.Read(sourceZip))
                {
                    // Files already at the destination are overwritten without prompting.
                    zipFile.ExtractAll(destination, ExtractExistingFileAction.OverwriteSilently);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Couldn't unzip: " + e.Message);
                return -1;
            }

            Console.WriteLine("Done");
            return 0;
        }
    }
}
