/*
 * Runs one printer consumer test from the console and prints any exception that escapes it.
 */
using System;

using UnifiedPOS.POSPrinter.V1_3;

namespace Console_POSPrinterConsumerLongPollingSample
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                var test = new POSPrinterTest();
                test.Test();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                // Waits for ENTER so the error stays readable.
                Console.ReadLine();
            }
        }
    }
}
