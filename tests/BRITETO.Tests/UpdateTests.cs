using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BRITETO.Printer;
using Xunit;

namespace BRITETO.Tests
{
    public class UpdateTests : WindowTest
    {
        // Random bytes, as firmware is, over several hundred YModem blocks; the first byte starts
        // an X1 frame that does not fit.
        private static readonly Random Seeded = new Random(1);
        /// <summary>
        /// Seed 1 gives the same 614,400 bytes (600 * 1024) on every run, with byte 0 forced to
        /// 0x02.
        /// </summary>
        private static readonly byte[] Firmware = Enumerable.Range(0, 600 * 1024).Select(i => i == 0 ? (byte)0x02 : (byte)Seeded.Next(256)).ToArray();

        [Theory]
        [InlineData("DL-X3", "USB", "fw.bin")]
        [InlineData("TP80BE", "COM", "fw.bin")]
        [InlineData("DL-X1", "TCPIP", "x1-firmware.bin")]
        [InlineData("HT300", "TCPIP", "raw.bin")]
        [InlineData("HY3000", "TCPIP", "HeadFile")]
        [InlineData("HLP106B", "TCPIP", "firmware.bin")]
        [InlineData("TP805", "TCPIP", "raw.bin")]
        public void FirmwareFileArrivesByteForByte(string model, string portType, string stored)
        {
            using (StandIn printer = new StandIn())
            {
                string file = Path.Combine(printer.Folder, "fw.bin");
                File.WriteAllBytes(file, Firmware);
                Open();
                AddPrinter(model, portType, portType == "TCPIP" ? printer.Tcp : portType == "COM" ? printer.Pty + ":115200" : printer.Pty);
                // This is queued before the click because the click opens the dialog that this
                // step fills.
                dialogs.Steps.Enqueue(TypeAndPress("txtFile", file, "btnSend"));
                Click("btnFWUpdate");
                if (stored == "raw.bin")
                {
                    printer.Expect("RAW " + Firmware.Length + " bytes");
                    Assert.Equal(Firmware, File.ReadAllBytes(Path.Combine(printer.Folder, "raw.bin")));
                }
                else
                {
                    Assert.Equal(Firmware, printer.StoredFile(stored));
                }
                Assert.Empty(errors.Messages);
                Assert.Equal(new[] { MyResources.sendCodeSuccess }, dialogs.Messages);
            }
        }

        [Fact]
        public void UpdateWithNoFileOrNoAnswerEndsInAMessage()
        {
            using (StandIn printer = new StandIn())
            {
                string silent = Path.Combine(printer.Folder, "silent");
                // This named pipe has no writer, so the printer set up on it never answers.
                // WaitForExit makes sure the pipe exists before the printer is added.
                Process.Start("mkfifo", "\"" + silent + "\"").WaitForExit();
                string file = Path.Combine(printer.Folder, "fw.bin");
                File.WriteAllBytes(file, Firmware);
                Open();
                AddPrinter("DL-X3", "USB", silent);
                // Both tries run on the same dialog. The empty path must bring up the choose-file
                // prompt before the real path is sent.
                dialogs.Steps.Enqueue(f =>
                {
                    TypeAndPress("txtFile", "", "btnSend")(f);
                    TypeAndPress("txtFile", file, "btnSend")(f);
                });
                Click("btnFWUpdate");
                Assert.Equal(new[] { MyResources.choiceFile }, dialogs.Messages);
                Assert.Equal(new[] { MyResources.noAnswer }, errors.Messages);
            }
        }
    }
}
