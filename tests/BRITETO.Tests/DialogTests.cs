/*
 * Drives the main window's dialogs end to end against a StandIn printer process reached over TCP.
 * Each test starts that process with the state JSON it needs, opens FormFunctionTest, adds and
 * selects a printer, queues a step for the next modal window and clicks a main-window button.
 * Click returns only after that modal window has closed. The assertions then read the message-box
 * texts that Dialogs kept, the StandIn command log, its state file or its stored files.
 */
using System.IO;
using System.Windows.Forms;
using BRITETO.Printer;
using Xunit;

namespace BRITETO.Tests
{
    public class DialogTests : WindowTest
    {
        [Fact]
        public void DealerReadsAndWritesTheIdSn()
        {
            using (StandIn printer = new StandIn("{\"serial_no\": \"OLD-0001\"}"))
            {
                // Click asserts the button is visible, so this test needs btnIDSN shown when the
                // window opens with -Dealer.
                Open("-Dealer");
                AddPrinter("G42", "TCPIP", printer.Tcp);
                string shown = null, readBack = null;
                // The step runs inside the IDSN dialog: shown holds the ID the dialog read from
                // the printer, and an empty write must raise the IDSNEmpty box; because Messages
                // must hold exactly one entry, the second write raises no box at all.
                dialogs.Steps.Enqueue(f =>
                {
                    TextBox idsn = Get<TextBox>(f, "txtIDSN");
                    shown = idsn.Text;
                    TypeAndPress("txtIDSN", "", "btnWrite")(f);
                    // Expect matches the log entry exactly, so these non-ASCII characters must
                    // reach the printer unchanged.
                    TypeAndPress("txtIDSN", "编号甲01", "btnWrite")(f);
                    readBack = idsn.Text;
                });
                Click("btnIDSN");
                Assert.Equal("OLD-0001", shown);
                Assert.Equal(new[] { MyResources.IDSNEmpty }, dialogs.Messages);
                Assert.Equal("编号甲01", readBack);
                printer.Expect("SET_IDSN 编号甲01");
            }
        }

        /// <summary>
        /// logged is the entry the model's language produces, and the PRINT line is expected as
        /// well, so for HM-A300 both the CPCL_LABEL entry and the PRINT line must appear; the text
        /// holds a double quote and the entry must still carry it in full.
        /// </summary>
        [Theory]
        [InlineData("TP805", "TSPL", "PRINT Size 4\" label")]
        [InlineData("G42", "ESC", "PRINT Size 4\" label")]
        [InlineData("G42", "TSPL", "PRINT Size 4\" label")]
        [InlineData("KM-1100", "TSPL", "PRINT Size 4\" label")]
        [InlineData("HM-A300", "TSPL", "CPCL_LABEL 200 200 100 1")]
        public void PrintTextPrintsInThePrintersLanguage(string model, string protocol, string logged)
        {
            using (StandIn printer = new StandIn("{\"protocol\": \"" + protocol + "\"}"))
            {
                Open();
                AddPrinter(model, "TCPIP", printer.Tcp);
                dialogs.Steps.Enqueue(TypeAndPress("txtText", "Size 4\" label", "btnPrint"));
                Click("btnPrintText");
                printer.Expect(logged);
                printer.Expect("PRINT Size 4\" label");
                Assert.Empty(errors.Messages);
            }
        }

        [Fact]
        public void EmptyTextIsNotPrinted()
        {
            using (StandIn printer = new StandIn())
            {
                Open();
                AddPrinter("G42", "TCPIP", printer.Tcp);
                dialogs.Steps.Enqueue(TypeAndPress("txtText", "", "btnPrint"));
                Click("btnPrintText");
                Assert.Equal(new[] { MyResources.TextEmpty }, dialogs.Messages);
                Assert.DoesNotContain("PRINT", printer.Log);
            }
        }

        [Fact]
        public void LearnFlagIsCleared()
        {
            using (StandIn printer = new StandIn())
            {
                Open("-Factory");
                AddPrinter("G42", "TCPIP", printer.Tcp);
                dialogs.Steps.Enqueue(TypeAndPress(null, null, "btnClear"));
                Click("btnCLSLearnFlag");
                Assert.Equal(new[] { MyResources.LearnFlagCleared }, dialogs.Messages);
                Assert.Equal("0", printer.State("learn_flag"));
            }
        }

        [Fact]
        public void TemplateFileIsStoredOnThePrinter()
        {
            using (StandIn printer = new StandIn())
            {
                string file = Path.Combine(printer.Folder, "label.tpl");
                File.WriteAllText(file, "SIZE 40 mm,30 mm\r\nTEXT 10,10,\"3\",0,1,1,\"@1\"\r\n");
                Open();
                AddPrinter("HM-A300", "TCPIP", printer.Tcp);
                dialogs.Steps.Enqueue(TypeAndPress("txtFile", file, "btnSend"));
                Click("btnTempletManage");
                // StoredFile first waits for the StandIn's FILE entry for this name, then the
                // stored bytes must equal the file byte for byte.
                Assert.Equal(File.ReadAllBytes(file), printer.StoredFile("label.tpl"));
                Assert.Equal(new[] { MyResources.sendCodeSuccess }, dialogs.Messages);
            }
        }

        [Theory]
        [InlineData("HLP106B", "[1, 2, 0]", "FormSetting_106B", "SPEED 4")]
        [InlineData("KM-1100", "[1, 3, 0]", "FormSetting_SF106S", "ZPL SETTING speed 4")]
        [InlineData("DL-X1", "[1, 3, 0]", "FormSetting_X1", "SPEED 4")]
        [InlineData("TP805", "[1, 3, 0]", "FormSetting_HD5880", "ESC SETTING speed 4")]
        [InlineData("HT300", "[1, 3, 0]", "FormSetting_106B_Seagull", "SPEED 5")]
        public void ParameterSettingsOpensTheModelsFormAndSetsSpeedAndDensity(string model, string version, string formName, string logged)
        {
            using (StandIn printer = new StandIn("{\"version\": " + version + ", \"density\": 3}"))
            {
                Open();
                AddPrinter(model, "TCPIP", printer.Tcp);
                dialogs.Steps.Enqueue(TypeAndPress(null, null, "btnSet"));
                Click("btnParameterSetting");
                // Assert.Single fails if any other non-message window opened; since the
                // FormSetting classes add nothing to FormSetting_HD5880, the type name is all that
                // tells the model's form apart.
                Assert.Equal(formName, Assert.Single(dialogs.Opened).GetType().Name);
                printer.Expect(logged);
                Assert.Equal("8", printer.State("density"));
                Assert.Equal(new[] { MyResources.sendCodeSuccess }, dialogs.Messages);
            }
        }
    }
}
