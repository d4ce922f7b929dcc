/*
 * Checks the main window's settings and information tabs against a StandIn printer process. Each
 * test starts that process, opens FormFunctionTest and adds a printer on its TCP port,
 * pseudo-terminal or LPT path. It then clicks a button or selects the information tab, and either
 * waits for the expected command log entries or reads the tab's labels. Errors and message-box
 * texts are recorded rather than shown, so tests assert on those lists.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BRITETO.Printer;
using Xunit;

namespace BRITETO.Tests
{
    public class PrinterTests : WindowTest
    {
        /// <summary>
        /// A static constructor runs once, before the first test here, and WaitForExit keeps any
        /// window from opening before 2.5.1 is recorded, the value the information test expects in
        /// lblDriverVer.
        /// </summary>
        static PrinterTests()
        {
            // The driver records its version in the registry; the information tab reads it.
            Process.Start("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DriverStandIn.exe") + "\" 2.5.1").WaitForExit();
        }

        private string Label(string name) => Get<Label>(form, name).Text;

        private void ShowInformationTab() => Get<TabControl>(form, "tabPrinter").SelectedIndex = 1;

        /// <summary>
        /// Entries show the bytes sent in hex, a protocol tag before them, or a named frame logged
        /// with its CRC check; the same button sends different bytes per model and reported
        /// protocol, as btnPrintConfigInfo on HLP106B with ESC against KM-1100 with TSPL.
        /// </summary>
        [Theory]
        [InlineData("TP805", "TSPL", "btnPrintConfigInfo", "CONFIG_PAGE 53 45 4c 46 54 45 53 54 0d 0a")]
        [InlineData("HLP106B", "ESC", "btnPrintConfigInfo", "CONFIG_PAGE ESC 1d 28 41 02 00 00 02")]
        [InlineData("KM-1100", "TSPL", "btnPrintConfigInfo", "CONFIG_PAGE ZPL 7e 57 43 0d 0a")]
        [InlineData("DL-X1", "TSPL", "btnPrintConfigInfo", "X1_FRAME configuration page CRC ok")]
        [InlineData("DL-X3", "TSPL", "btnPrintConfigInfo", "CONFIG_PAGE X3 1b 1b 00")]
        [InlineData("HT300", "TSPL", "btnPrintConfigInfo", "GDS_DO configuration_page")]
        [InlineData("HLP106B", "TSPL", "btnStartLearn", "SENSOR_LEARN 5a 5a 5a 4c 45 41 52 4e 0d 0a")]
        [InlineData("KM-1100", "TSPL", "btnStartLearn", "SENSOR_LEARN ZPL 7e 4a 43 0d 0a")]
        [InlineData("TP805", "TSPL", "btnFactorySetting", "FACTORY_RESET 1b 21 52")]
        [InlineData("DL-X1", "TSPL", "btnFactorySetting", "X1_FRAME factory reset CRC ok")]
        [InlineData("DL-X3", "TSPL", "btnLabelPosition", "LABEL_POSITION 1d 66 ff ff")]
        [InlineData("KM-100", "TSPL", "btnBlockPrint", "DOT_TEST 5a 5a 5a 44 45 4e 53 49 54 59 54 53 54 0d 0a")]
        [InlineData("KM-1100", "TSPL", "btnRestoreKey", "RESTORE_KEY ZPL 5e 58 41 7e 46 41 52 2c 4b 5e 58 5a 0d 0a")]
        public void SettingsTabActionReachesThePrinter(string model, string protocol, string button, string logged)
        {
            using (StandIn printer = new StandIn("{\"protocol\": \"" + protocol + "\"}"))
            {
                Open();
                AddPrinter(model, "TCPIP", printer.Tcp);
                Click(button);
                printer.Expect(logged);
                Assert.Empty(errors.Messages);
            }
        }

        [Fact]
        public void FactoryResetAnsweredNoSendsNothing()
        {
            using (StandIn printer = new StandIn())
            {
                Open();
                AddPrinter("TP805", "TCPIP", printer.Tcp);
                // The confirmation box is answered No, so its text is recorded and no reset may be
                // sent; DoesNotContain checks the log at once, without Expect's wait.
                dialogs.Answer = DialogResult.No;
                Click("btnFactorySetting");
                Assert.Equal(new[] { MyResources.RestoreFactorySetting }, dialogs.Messages);
                Assert.DoesNotContain("FACTORY_RESET", printer.Log);
            }
        }

        [Fact]
        public void InformationTabReadsDateMileageAndVersionsFromThePrinter()
        {
            // With version [1, 2, 7] the label reads V 1.2.7, with a space, and mileage 12345
            // shows as 37.02 rather than as the raw count.
            using (StandIn printer = new StandIn("{\"serial_no\": \"G42-3150001\", \"mileage\": 12345, \"version\": [1, 2, 7]}"))
            {
                Open();
                AddPrinter("G42", "TCPIP", printer.Tcp);
                ShowInformationTab();
                Assert.Empty(errors.Messages);
                Assert.Equal("2023-04-03", Label("lblProduceDate"));
                Assert.Equal("37.02", Label("lblPrintLength"));
                Assert.Equal("V 1.2.7", Label("lblFirmwareVer"));
                Assert.Equal("2.5.1", Label("lblDriverVer"));
                printer.Expect("GET_IDSN");
                printer.Expect("GET_MILEAGE");
                printer.Expect("GET_VERSION");
            }
        }

        /// <summary>
        /// Every row gives the same produce_date of 20240315, yet only the N41 row shows that date;
        /// the G42 row with serial 1234 puts the no-data text in the label, in English because
        /// WindowTest sets en-US.
        /// </summary>
        [Theory]
        [InlineData("DL-888E", "64470001", "2024-07-01")]
        [InlineData("G42", "G42-3010001", "2023-01-01")]
        [InlineData("G42", "1234", "No data received from the printer.")]
        [InlineData("N41", "N41-3150001", "2024-03-15")]
        public void ProductionDateFollowsTheModelsSerialLayout(string model, string serial, string shown)
        {
            using (StandIn printer = new StandIn("{\"serial_no\": \"" + serial + "\", \"produce_date\": \"20240315\"}"))
            {
                Open();
                AddPrinter(model, "TCPIP", printer.Tcp);
                ShowInformationTab();
                Assert.Equal(shown, Label("lblProduceDate"));
            }
        }

        /// <summary>
        /// Unlike G42, this model shows mileage as the raw number and the version as V1.3.0 with no
        /// space; 1.3.0 is what the StandIn reports when the state gives no version.
        /// </summary>
        [Fact]
        public void GdsPrinterReportsMileageAndVersionByName()
        {
            using (StandIn printer = new StandIn("{\"serial_no\": \"HT3-3150001\", \"mileage\": 4321}"))
            {
                Open();
                AddPrinter("HT300", "TCPIP", printer.Tcp);
                ShowInformationTab();
                Assert.Equal("2023-04-03", Label("lblProduceDate"));
                Assert.Equal("4321", Label("lblPrintLength"));
                Assert.Equal("V1.3.0", Label("lblFirmwareVer"));
                printer.Expect("GDS_GET serial_no");
            }
        }

        /// <summary>
        /// COM appends the baud rate to the pseudo-terminal path and USB uses the path alone; both
        /// must send the same config-page bytes as the TP805 TCP row.
        /// </summary>
        [Theory]
        [InlineData("COM", ":9600")]
        [InlineData("USB", "")]
        public void PrinterOnTheStandInsTerminalWorksTheSameWay(string portType, string suffix)
        {
            using (StandIn printer = new StandIn())
            {
                Open();
                AddPrinter("G42", portType, printer.Pty + suffix);
                Click("btnPrintConfigInfo");
                printer.Expect("CONFIG_PAGE 53 45 4c 46 54 45 53 54 0d 0a");
                ShowInformationTab();
                Assert.Empty(errors.Messages);
                Assert.Equal("V 1.3.0", Label("lblFirmwareVer"));
            }
        }

        [Fact]
        public void LptPrinterGetsTheBidirectionalPortMessage()
        {
            using (StandIn printer = new StandIn())
            {
                Open();
                AddPrinter("G42", "LPT", printer.Pty);
                ShowInformationTab();
                Assert.Equal(new[] { MyResources.JustSupportComPort }, dialogs.Messages);
            }
        }

        [Fact]
        public void UnreachablePrinterEndsInAnErrorMessageAndIsAskedItsLanguageAgain()
        {
            // Disposing kills the process, so the first click finds nothing on that port and must
            // report exactly one error; a new StandIn then takes the same port with protocol ESC,
            // and the second click must ask GET_PROTOCOL again.
            StandIn gone = new StandIn();
            gone.Dispose();
            Open();
            AddPrinter("G42", "TCPIP", gone.Tcp);
            Click("btnPrintConfigInfo");
            Assert.Single(errors.Messages);
            using (StandIn printer = new StandIn("{\"protocol\": \"ESC\"}", gone.Port))
            {
                Click("btnPrintConfigInfo");
                printer.Expect("GET_PROTOCOL");
                printer.Expect("CONFIG_PAGE ESC 1d 28 41 02 00 00 02");
            }
        }

        [Fact]
        public void Crc32GdlContinuesTheStandardCrc()
        {
            byte[] data = System.Text.Encoding.ASCII.GetBytes("123456789");
            // crc32_GDL works on the register it is given and does not invert it, so seeding all
            // ones and inverting the result gives the standard CRC-32 check value for these nine
            // digits.
            Assert.Equal(0xCBF43926u, ~BasePrinter.crc32_GDL(0xFFFFFFFFu, data, (uint)data.Length));
        }
    }
}
