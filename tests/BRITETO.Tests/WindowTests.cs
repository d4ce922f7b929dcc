/*
 * Drives the main window through the shared test base. Most tests call Open first and act through
 * queued dialog steps or button clicks, then check the recorded messages, the controls or the
 * saved printer file. Reopening with keepList reads back the list saved by the previous window.
 * Other tests cover the language switch, asking for a printer, stopping a running server on open,
 * and the About box.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.Printer;
using BRITETO.Printer.FunctionSimple;
using Microsoft.Win32;
using Xunit;

namespace BRITETO.Tests
{
    public class WindowTests : WindowTest
    {
        [Fact]
        public void WindowStartsWithItsTextsAndTheMenuSwitchesLanguage()
        {
            Open();
            Assert.StartsWith("Printer Function Test V1.0.0", form.Text);
            Assert.Equal("Firmware update", Get<Button>(form, "btnFWUpdate").Text);
            Assert.Equal(new Size(190, 45), Get<Button>(form, "btnParameterSetting").Size);

            // Switching language sets the public static Program.isRun and hides the window. It is
            // read by reflection because the test can only reach the type by name.
            Get<ToolStripMenuItem>(form, "chineseToolStripMenuItem").PerformClick();
            Assert.True((bool)typeof(FormFunctionTest).Assembly.GetType("BRITETO.Printer.FunctionSimple.Program").GetField("isRun").GetValue(null));
            Assert.False(form.Visible);

            // A fresh Open after the switch must come up in Chinese, both in the main window and
            // in the printer list.
            Open();
            Assert.Equal("固件升级", Get<Button>(form, "btnFWUpdate").Text);
            Assert.Equal("打印机：", Get<Label>(PrinterList, "lblPrinter").Text);
        }

        [Fact]
        public void PrinterAddedInTheConfigureDialogIsListedLaidOutAndKept()
        {
            Open();
            dialogs.Steps.Enqueue(f =>
            {
                Get<ComboBox>(f, "cmbModel").Text = "KM-1100";
                Get<ComboBox>(f, "cmbPortType").Text = "TCPIP";
                Get<TextBox>(f, "txtSetting").Text = "127.0.0.1:9100";
                Get<Button>(f, "btnAdd").PerformClick();
            });
            Get<Button>(PrinterList, "btnConfigure").PerformClick();

            Assert.Equal("KM-1100 | TCPIP | 127.0.0.1:9100", PrinterList.lstPrinter.Text);
            // KM-1100 shows the restore-key button, the sixth in reading order.
            Button restoreKey = Get<Button>(form, "btnRestoreKey");
            Assert.True(restoreKey.Visible);
            // Rows are 57 pixels apart below a top of 17, so the third row gives y = 17 + 2 * 57 =
            // 131.
            Assert.Equal(new Point(225, 17 + 2 * 57), restoreKey.Location);
            Assert.False(Get<Button>(form, "btnTempletManage").Visible);

            // Closing and reopening with the list kept proves that the added printer was written
            // out and read back.
            form.Close();
            Open(keepList: true);
            Assert.Equal("KM-1100 | TCPIP | 127.0.0.1:9100", PrinterList.lstPrinter.Text);
        }

        [Fact]
        public void PrinterRemovedInTheConfigureDialogIsGoneFromBothListsAndTheFile()
        {
            Open();
            AddPrinter("TP805", "TCPIP", "127.0.0.1:9101");
            AddPrinter("G42", "TCPIP", "127.0.0.1:9102");
            AddPrinter("KM-1100", "TCPIP", "127.0.0.1:9103");
            // The table is written with its schema so that the reopened window loads all three
            // printers.
            PrinterList.dtPrinters.WriteXml(ucPrinterListWithConfigure.PrinterFile, System.Data.XmlWriteMode.WriteSchema);
            form.Close();
            Open(keepList: true);
            // The main list points at KM-1100, while the dialog removes the first entry, TP805.
            PrinterList.lstPrinter.SelectedIndex = 2;
            int left = 0;
            dialogs.Steps.Enqueue(f =>
            {
                Get<ListBox>(f, "lstList").SelectedIndex = 0;
                Get<Button>(f, "btnRemove").PerformClick();
                // This lets pending window messages from the removal run before the dialog's list
                // is counted. A closed dialog records -1.
                Application.DoEvents();
                left = f.Visible ? Get<ListBox>(f, "lstList").Items.Count : -1;
            });
            Get<Button>(PrinterList, "btnConfigure").PerformClick();

            Assert.Empty(errors.Messages);
            // The dialog, the main list and the saved file must each have lost TP805.
            Assert.Equal(2, left);
            Assert.Equal(2, PrinterList.lstPrinter.Items.Count);
            Assert.DoesNotContain("TP805", File.ReadAllText(ucPrinterListWithConfigure.PrinterFile));
        }

        [Fact]
        public void SettingsButtonWithNoPrinterAsksForOne()
        {
            Open();
            Click("btnPrintConfigInfo");
            Assert.Equal(new[] { MyResources.choicePrinter }, dialogs.Messages);
        }

        [Fact]
        public void WindowStopsTheServerAndClosesWhenTheRunKeyLacksItsPath()
        {
            // A copy of sleep under the server's process name stands in for a running server for
            // 60 seconds. An empty Run key means that no path is stored for it.
            string server = Path.Combine(Path.GetTempPath(), "DALNERIXServer");
            File.Copy("/bin/sleep", server, true);
            Process running = Process.Start(server, "60");
            Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").Close();
            Open();
            // Open must end that process within five seconds.
            Assert.True(running.WaitForExit(5000));
            Exception thrown = null;
            // Exceptions raised on the UI thread while closing are caught here, and none may
            // occur.
            ThreadExceptionEventHandler keep = (s, e) => thrown = e.Exception;
            Application.ThreadException += keep;
            form.Close();
            Application.ThreadException -= keep;
            Assert.Null(thrown);
        }

        [Fact]
        public void AboutShowsNameVersionAndCopyright()
        {
            Open();
            Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();
            // Single requires that exactly one About window is open after the menu click.
            FormPrinterTestAbout about = Application.OpenForms.OfType<FormPrinterTestAbout>().Single();
            // Only the About window's direct child controls are read, joined with "|".
            string texts = string.Join("|", about.Controls.Cast<Control>().Select(c => c.Text));
            about.Close();
            Assert.Contains("Printer Function Test", texts);
            Assert.Contains("1.0.0", texts);
            Assert.Contains("Copyright", texts);
        }
    }
}
