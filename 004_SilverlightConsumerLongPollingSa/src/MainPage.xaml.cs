/*
 * Code-behind for the main page that routes button clicks to two test drivers, each writing its
 * log to its own ListBox. Each Print click creates a POSPrinterTest that is not stored. The
 * scanner test is kept in a field so a later Close click can call CloseDevice on it. The two clear
 * buttons only empty their log lists.
 */
using System.Windows;
using System.Windows.Controls;

namespace Silverlight_ConsumerLongPollingSample
{
    /// <summary>
    /// MainPage—p‚Ì¨ŒÀ‚Ì’èŒ`
    /// </summary>
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Holds the scanner test started by the most recent Scan click. It is null before any scan
        /// and after Close.
        /// </summary>
        private ScannerTest scannerTest;
        /// <summary>
        /// RXNX‚Ì‘¶İ‚µ‚È‚¢ƒRƒ“ƒXƒgƒ‰ƒNƒ^
        /// </summary>
        public MainPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Printƒ{ƒ^ƒ“‚ÌOnClickƒnƒ“ƒhƒ‰
        /// </summary>
        private void Print_OnClicked(object sender, RoutedEventArgs e)
        {
            // The printer test lives only in this local, so this page keeps no way to stop or
            // close it later.
            POSPrinterTest posPrinterTest = new POSPrinterTest(printLogListBox);
            posPrinterTest.Test();
        }

        /// <summary>
        /// Printƒ{ƒ^ƒ“‚ÌOnClickƒnƒ“ƒhƒ‰
        /// </summary>
        private void Scan_OnClicked(object sender, RoutedEventArgs e)
        {
            // A second Scan click overwrites the field, so Close then reaches only the newest
            // instance.
            scannerTest = new ScannerTest(scanLogListBox);
            scannerTest.Test();
        }

        /// <summary>
        /// logƒNƒŠƒAƒ{ƒ^ƒ“‚ÌOnClickƒnƒ“ƒhƒ‰
        /// </summary>
        private void PrintLogClear_OnClicked(object sender, RoutedEventArgs e)
        {
            printLogListBox.Items.Clear();
        }

        /// <summary>
        /// logƒNƒŠƒAƒ{ƒ^ƒ“‚ÌOnClickƒnƒ“ƒhƒ‰
        /// </summary>
        private void ScanLogClear_OnClicked(object sender, RoutedEventArgs e)
        {
            scanLogListBox.Items.Clear();
        }

        /// <summary>
        /// close‚ÌOnClickƒnƒ“ƒhƒ‰
        /// </summary>
        private void ScannerClose_OnClicked(object sender, RoutedEventArgs e)
        {
            // The null check makes Close do nothing when no scan has run. Resetting the field
            // afterwards means a second Close click does not close the device again.
            if (scannerTest != null)
            {
                scannerTest.CloseDevice();
                scannerTest = null;
            }
        }
    }
}
