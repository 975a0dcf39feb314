/*
 * Checks the printer classes and their dialogs against simulated printers without the main window.
 * Tests build SlidePrinter or CassettePrinter objects directly, send settings or commands, call
 * GetStatus and compare the values read back with what the simulator holds; network printers are
 * named with a unit in parentheses and served from a share that each such test removes in finally.
 * Later tests drive FormPrinters, HopperStatus, FormHopperTypes and FormSlideLevel through the
 * TorlafenPrinters singleton, whose printer list and current printer are set with ScanForPrinters
 * and CurrentPrinter before each dialog. The last test builds a support report zip and looks
 * inside it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using ICSharpCode.SharpZipLib.Zip;
using QuaroTro.Properties;
using Xunit;
using static QuaroTro.Tests.FormTester;

namespace QuaroTro.Tests
{
    /// <summary>
    /// Shares the program-data fixture with MainWindowTests, so these tests never run alongside the
    /// main window tests and use the same test data folder.
    /// </summary>
    [Collection(ProgramDataCollection.Name)]
    public class PrinterTests
    {
        /// <summary>
        /// The singleton carries its printer list and current printer over from test to test; tests
        /// that use it call ScanForPrinters first.
        /// </summary>
        private readonly TorlafenPrinters _printers = TorlafenPrinters.Instance;

        public PrinterTests()
        {
            TestPaths.UseProgramStrings();
            // Each test starts with an empty simulator, so it adds every printer it uses.
            Simulator.UseNewFolder();
        }

        [Fact]
        public void ReadsSlideStatusOverUsbAndFromTheNetworkShare()
        {
            Simulator.Add("Torlafen XE", "slide");
            Simulator.Set("Torlafen XE", p =>
            {
                p.Media = 57;
                p.Ribbon = 420;
                p.RibbonType = 4;
                p.CoverOpen = true;
                p.OutputFull = true;
                p.SystemErrorBits = 0x0002;
            });
            var usb = new SlidePrinter("Torlafen XE");
            Assert.True(usb.GetStatus(3, usb));
            Assert.Equal(57, usb.SlidesRemaining);
            Assert.Equal(420, usb.RibbonRemaining);
            Assert.Equal(RibbonModels.CMYK, usb.RibbonType);
            Assert.Equal(SPCoverFlag.Open, usb.CoverFlag);
            // Compared as an ordered array, so the order of the reported errors matters, not only
            // which ones are there.
            Assert.Equal(new object[] { SPSystemErrors.InvalidRibbon, SPSystemErrors.OutputFull }, usb.SystemError.Cast<object>().ToArray());
            Assert.Equal("000", usb.USBSerial);
            Assert.StartsWith("1.42", usb.FWVersion);

            // A second slide printer reads its own status, not the first one's.
            Simulator.Add("Torlafen XE 2", "slide");
            Simulator.Set("Torlafen XE 2", p =>
            {
                p.UsbSerial = "001";
                p.Media = 33;
            });
            var second = new SlidePrinter("Torlafen XE 2");
            // The printer object is passed to its own GetStatus, as elsewhere in this file.
            Assert.True(second.GetStatus(3, second));
            Assert.Equal(33, second.SlidesRemaining);

            string unit = Simulator.NewUnit();
            // A name ending in a unit in parentheses gives a network printer whose status is read
            // from that unit's share.
            string name = "Lab Slide (" + unit + ")";
            try
            {
                Simulator.Add(name, "slide");
                Simulator.Set(name, p => p.Ribbon = 0);
                var network = new SlidePrinter(name);
                Assert.True(network.GetStatus(3, network));
                // Only the ribbon was changed, so the other slide values come back as the
                // simulator's initial ones, 100 slides here.
                Assert.Equal(100, network.SlidesRemaining);
                Assert.Contains(SPSystemErrors.RibbonOut, network.SystemError.Cast<SPSystemErrors>());

                string status = "/" + unit + "/PTI/Slide_Status/slide_status.bin";
                byte[] frame = File.ReadAllBytes(status);
                // Changing one byte of the status file on the share must make GetStatus return
                // false rather than read a damaged status.
                frame[70]++;
                File.WriteAllBytes(status, frame);
                Assert.False(new SlidePrinter(name).GetStatus(3, null));
                // With two parenthesized parts the unit is taken from the last one, not the first.
                Assert.Equal(unit, new SlidePrinter("Lab (2) Slide (" + unit + ")").NetworkUnitName);
            }
            finally
            {
                // The share is removed in finally so a failed assertion does not leave it behind
                // for later tests.
                Simulator.RemoveShare(unit);
            }
        }

        [Fact]
        public void ReadsCassetteStatusWithTheAutoloader()
        {
            Simulator.Add("Torlafen SE", "cassette", true);
            Simulator.Set("Torlafen SE", p =>
            {
                p.Hoppers[1].Count = 12;
                p.Hoppers[2].Installed = false;
                p.RobotErrorBits = 0x0020 | 0x0200;
                p.PrintsTotal = 70000;
                p.CurrentHopper = 2;
            });
            var printer = new CassettePrinter("Torlafen SE");
            Assert.True(printer.GetStatus(3, printer));

            Assert.True(printer.IsAutoLoaderAttached);
            Assert.Equal(2, printer.CurrentHopper);
            Assert.Equal(12, printer.GetHopperCount(2));
            // With one hopper at 12 and hopper 3 missing, the printer is expected to report 30
            // percent media remaining.
            Assert.Equal(30, printer.MediaPercentRemaining);
            // Hopper numbers are one-based here: Hoppers[2] in the simulator is reported as hopper
            // 3.
            Assert.Equal(new object[] { 3 }, printer.HoppersMissing.Cast<object>().ToArray());
            Assert.Equal(new object[] { RobotErrors.CoverOpen, RobotErrors.CassetteUnknown }, printer.RobotError.Cast<object>().ToArray());
            Assert.Equal(70000u, printer.Status.PrintsTotal);
            Assert.StartsWith("2.11", printer.RobotFirmware);
            Assert.Equal(300, printer.RibbonRemaining);
        }

        [Fact]
        public void SlideCommandsReachThePrinterAndReadBack()
        {
            Simulator.Add("Torlafen XE", "slide");
            var printer = new SlidePrinter("Torlafen XE");
            Assert.True(printer.SetSlideType(3));
            Assert.True(printer.SetSlidePreloadMode(1));
            Assert.True(printer.SetOverallBlackPrintHeat(8));
            Assert.True(printer.SetOverallColorPrintHeat(9));
            Assert.True(printer.SetVertOffset(4));
            Assert.True(printer.SetHorzOffset(unchecked((byte)-2)));
            Assert.True(printer.SetHeadResistance(1350));
            Assert.True(printer.SetRibbonHeat(unchecked((byte)-3), SPRibbonTypes.Color2));
            Assert.True(printer.SetUSBSerial(7));
            // A serial of 12 is refused, so the printer keeps 007 from the call before.
            Assert.False(printer.SetUSBSerial(12));
            Assert.True(printer.GetStatus(3, printer));

            Assert.Equal(3, printer.MediaType);
            Assert.True(printer.InPreloadMode);
            Assert.Equal(8, printer.OverallBlackPrintHeat);
            Assert.Equal(9, printer.OverallColorPrintHeat);
            Assert.Equal(4, printer.TOFOffset);
            Assert.Equal(-2, (sbyte)printer.HorzOffset);
            Assert.Equal(1350, printer.HeadResistance);
            Assert.Equal(-3, printer.RibbonBurnAdjustColor2);
            Assert.Equal("007", printer.USBSerial);

            // Reset, calibration and defaults are checked after a fresh GetStatus: the black heat
            // set to 8 is back at 5, and the simulator counts one reset and one calibration.
            Assert.True(printer.SendReset());
            Assert.True(printer.PerformRibbonCalibration());
            Assert.True(printer.RestoreFacDefaults());
            Assert.True(printer.GetStatus(3, printer));
            Assert.Equal(5, printer.OverallBlackPrintHeat);
            var state = Simulator.Get("Torlafen XE");
            Assert.Equal(1, state.Resets);
            Assert.Equal(1, state.RibbonCalibrations);

            // The information text is expected to name the ribbon type and the L2411 value.
            string info = printer.GetString(true);
            Assert.Contains("Torlafen  Black Ribbon", info);
            Assert.Contains("L2411", info);
        }

        [Fact]
        public void CassetteCommandsReachThePrinterAndReadBack()
        {
            Simulator.Add("Torlafen SE", "cassette", true);
            var printer = new CassettePrinter("Torlafen SE");
            Assert.True(printer.SetCassetteControlMode(1));
            Assert.True(printer.SetCassetteAutoModeDelay(50));
            Assert.True(printer.SetRibbonHeat(4, SPRibbonTypes.Mono2));
            Assert.True(printer.SetHeadResistance(1100));
            Assert.True(printer.GetStatus(3, printer));
            Assert.Equal(1, printer.LoadControlMode);
            Assert.Equal("Auto Load Mode", printer.ControlMode);
            // A delay set as 50 reads back as 2.0, compared to three decimal places.
            Assert.Equal(2.0, printer.LoadControlDelay, 3);
            Assert.Equal(4, printer.RibbonBurnAdjustMono2);
            Assert.Equal(1100, printer.HeadResistance);

            // The display text goes through unchanged, line break included.
            Assert.True(printer.SetRobotDisplayString("LINE 1" + Environment.NewLine + "LINE 2"));
            Assert.Equal("LINE 1" + Environment.NewLine + "LINE 2", Simulator.Get("Torlafen SE").DisplayText);

            // One string position for each of hoppers 1 to 4 in order; 0 gives a hopper no type.
            Assert.True(printer.SetHopperType(2, 1, 0, 3));
            // Strings are each ended by $ and CRLF; the three written into flash, not the two
            // before, are the ones read back.
            Assert.True(printer.SetHopperTypeStrings("Biopsy$\r\nStandard$\r\n"));
            Assert.True(printer.SetHopperTypeStringsInFlash("Biopsy$\r\nStandard$\r\nMicro$\r\n"));
            Assert.True(printer.GetStatus(3, printer));
            Assert.Equal(new[] { 2, 1, 0, 3 }, Enumerable.Range(1, 4).Select(printer.GetHopperStringPosition).ToArray());
            Assert.Equal(new[] { "Biopsy", "Standard", "Micro" }, printer.GetHopperTypeStringsFromFlash());
            // Positions index the flash strings from 1: position 2 gives Standard, 1 gives Biopsy,
            // 0 gives null and 3 gives Micro.
            Assert.Equal(new[] { "Standard", "Biopsy", null, "Micro" }, printer.GetInstalledHopperTypeStrings());
            // Hopper 2 holds position 1, so it is the hopper to load from for type 1.
            Assert.Equal(2, printer.HopperToLoadFrom(1));

            // A network printer that is off gives no hopper strings.
            var offline = new CassettePrinter("Lab Cassette (" + Simulator.NewUnit() + ")");
            // Offline gives an empty array for flash strings but null for installed strings, so
            // callers have to check each differently.
            Assert.Empty(offline.GetHopperTypeStringsFromFlash());
            Assert.Null(offline.GetInstalledHopperTypeStrings());

            Assert.True(printer.RestoreAutoloaderFactoryDefaults());
            Assert.True(printer.GetStatus(3, printer));
            // After the autoloader defaults, hopper 1 is back at position 1.
            Assert.Equal(1, printer.GetHopperStringPosition(1));
        }

        [Fact]
        public void PrinterSetupListsAddsRenamesIdentifiesAndRefreshes()
        {
            Simulator.Add("Torlafen XE", "slide");
            Simulator.Add("Torlafen SE", "cassette");
            string unit = Simulator.NewUnit();
            // A share-based printer is scanned too, yet the setup list below is expected to show
            // only the two USB printers.
            Simulator.Add("Lab (" + unit + ")", "slide");
            _printers.ScanForPrinters();
            foreach (TorlafenPrinter p in _printers.Printers)
            {
                p.GetStatus(3, p);
            }
            // The next serial Add Printer gives out, so the XE printer is expected to read back as
            // 005 and the dialog shows two message boxes.
            Settings1.Default.LastPrinterAddedUSBSerial = 5;
            var form = new FormPrinters();
            var list = Get<ItemPanel>(form, "itemPanel1");
            try
            {
                ShowModal(form, () =>
                {
                    Assert.Equal(new[] { "Torlafen SE", "Torlafen XE" }, list.Items.Select(i => i.Name).OrderBy(n => n).ToArray());
                    Assert.Contains("USB Serial: 000<br/>Slide Type: 1", list.Items.Single(i => i.Name == "Torlafen XE").Text);

                    var boxes = CloseNewForms(() => Get<ButtonX>(form, "buttonXAddPrinter").PerformClick(), form);
                    Assert.Equal(2, boxes.Count);
                    Assert.Equal("005", Simulator.Get("Torlafen XE").UsbSerial);
                    Assert.Contains("USB Serial: 005", list.Items.Single(i => i.Name == "Torlafen XE").Text);

                    ((ButtonItem)list.Items.Single(i => i.Name == "Torlafen XE")).RaiseClick();
                    Get<ButtonX>(form, "buttonXIDPrinter").PerformClick();
                    // Identify sends the selected printer a reset, counted once by the simulator.
                    Assert.Equal(1, Simulator.Get("Torlafen XE").Resets);

                    AnswerNewForms(() => Get<ButtonX>(form, "buttonXChangePrinterName").PerformClick(), f =>
                    {
                        Get<TextBox>(f, "_textBox1").Text = "Histology XE";
                        Get<ButtonX>(f, "_buttonXOk").PerformClick();
                    }, form);
                    // The rename reaches the simulated printer as well as the list.
                    Assert.NotNull(Simulator.Get("Histology XE"));
                    Assert.Contains(list.Items, i => i.Name == "Histology XE");

                    Simulator.Add("Torlafen XE 2", "slide");
                    Get<ButtonX>(form, "buttonXRefreshPrinters").PerformClick();
                    Assert.Equal(3, list.Items.Count);
                    // Refresh picks up the new printer and reads its status, so its slide type
                    // shows at once.
                    Assert.Contains("Slide Type: 1", list.Items.Single(i => i.Name == "Torlafen XE 2").Text);
                });
            }
            finally
            {
                Simulator.RemoveShare(unit);
            }
        }

        [Fact]
        public void HopperDialogsShowAndSendTheHopperSetup()
        {
            Simulator.Add("Torlafen SE", "cassette", true);
            Simulator.Set("Torlafen SE", p =>
            {
                p.Hoppers[0].Count = 10;
                p.Hoppers[3].Installed = false;
            });
            // The hopper dialogs read from the current printer, so it is chosen from a fresh scan
            // first.
            _printers.ScanForPrinters();
            _printers.CurrentPrinter = _printers.GetPrinter("Torlafen SE");

            var status = new HopperStatus();
            ShowModal(status, () =>
            {
                Assert.Equal("10 cassettes", Get<LabelX>(status, "labelXHopper1Remaining").Text);
                Assert.Equal("Type: 2 (Biopsy)", Get<LabelX>(status, "labelXHopper2Type").Text);
                Assert.Equal("Hopper Missing", Get<LabelX>(status, "labelXHopper4Remaining").Text);
            });

            // With hopper types not yet configured and the false argument, the dialog opens
            // without Cancel.
            Settings1.Default.CassetteTypesConfigured = false;
            var types = new FormHopperTypes(false);
            ShowModal(types, () =>
            {
                Assert.False(Get<ButtonX>(types, "buttonXCancel").Visible);
                var first = types.Controls.Find("comboBoxExHopper1", true).OfType<ComboBoxEx>().Single();
                Assert.Equal("Standard", first.Text);
                // Typing a new name for hopper 1 adds it as a fifth string: hopper 1 gets position
                // 5 and the zero-based flash list holds Cytology at index 4.
                first.Text = "Cytology";
                // Index 3 in this combo ends up as position 4 for hopper 2.
                types.Controls.Find("comboBoxExHopper2", true).OfType<ComboBoxEx>().Single().SelectedIndex = 3;
                Get<ButtonX>(types, "buttonXOk").PerformClick();
            });
            // A new printer object reads the hopper setup back from the simulator rather than from
            // the dialog's state.
            var printer = new CassettePrinter("Torlafen SE");
            Assert.True(printer.GetStatus(3, printer));
            Assert.Equal(new[] { 5, 4, 3, 4 }, Enumerable.Range(1, 4).Select(printer.GetHopperStringPosition).ToArray());
            Assert.Equal("Cytology", printer.GetHopperTypeStringsFromFlash()[4]);
            // Pressing OK marks the types as configured and saves hopper 1's description.
            Assert.True(Settings1.Default.CassetteTypesConfigured);
            Assert.Equal("Cytology", Settings1.Default.Hopper1Description);

            Simulator.Add("Torlafen XE", "slide");
            _printers.ScanForPrinters();
            _printers.CurrentPrinter = _printers.GetPrinter("Torlafen XE");
            var level = new FormSlideLevel();
            ShowModal(level, () =>
            {
                Get<IntegerInput>(level, "integerInputSlides").Value = 25;
                Get<ButtonX>(level, "buttonXOk").PerformClick();
            });
            // The number typed in the slide level dialog reaches the simulated printer as its
            // media count.
            Assert.Equal(25, Simulator.Get("Torlafen XE").Media);
        }

        [Fact]
        public void SupportReportZipsTheLogUsersAndSummary()
        {
            string data = TestPaths.DataFolder();
            // The Crashes folder and the log are made by hand here, since this test does not start
            // the main window that would create them.
            Directory.CreateDirectory(data + "\\Crashes");
            TracerST.Instance.SetupTraceSource("QuaroTro", data + "\\QuaroTro.log");
            TracerST.Instance.LogMsg("report test");
            UserListST.Instance.UserList.Clear();
            UserListST.Instance.SetupUserList();
            Simulator.Add("Torlafen XE", "slide");
            string target = Path.Combine(TestPaths.NewTempFolder(), "report");

            string result;
            // result carries the report's message, shown as the assertion text if generation
            // fails.
            Assert.True(TorlafenSupportReportST.Instance.GenerateReport(target, "", out result), result);

            // The report is written as target with .zip added, holding the log, the user list and
            // a QuaroTroInfo.txt summary.
            using (var zip = new ZipFile(target + ".zip"))
            {
                Assert.NotNull(zip.GetEntry("QuaroTro.log"));
                Assert.NotNull(zip.GetEntry("Users.xml"));
                string info = new StreamReader(zip.GetInputStream(zip.GetEntry("QuaroTroInfo.txt"))).ReadToEnd();
                Assert.Contains("OS: ", info);
                Assert.Contains("Memory Stick Capacity: ", info);
                Assert.Contains("Printers", info);
            }
        }
    }
}
