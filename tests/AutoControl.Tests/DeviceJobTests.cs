using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using S7.Net;
using ToolContrlibary;
using Xunit;

namespace AutoControl.Tests
{
    /// <summary>The lane's PLC, relay board, sensors and camera wall, and the PLC test and supplement windows.</summary>
    [Collection("Lane"), Trait("Process", "Lane")]
    public class DeviceJobTests
    {
        readonly LaneFixture app;
        /// <summary>
        /// Built for the same IP as the lane's PLC, so in the stub it reads and writes the very
        /// image the lane polls.
        /// </summary>
        readonly Plc plc = new Plc(CpuType.S71200, "127.0.0.1", 0, 1);
        /// <summary>
        /// One left click at (1, 1), passed to the mouse-down and mouse-up handlers that expect
        /// MouseEventArgs.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);

        public DeviceJobTests(LaneFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// The form's hardware-status panel, fetched through the fixture by its field name.
        /// </summary>
        TwoHardWareInfo Hardware => app.Field<TwoHardWareInfo>("HadwareInfo");

        /// <summary>
        /// Read through app.Ui so the control is touched on its own thread while the lane updates
        /// it from others.
        /// </summary>
        string Text(Control control) => app.Ui(() => control.Text);

        /// <summary>
        /// Turns a dash-separated hex string such as "45-44" into bytes, the reverse of
        /// BitConverter.ToString, which the tests use to compare frames.
        /// </summary>
        static byte[] Bytes(string hex) => hex.Split('-').Select(b => Convert.ToByte(b, 16)).ToArray();

        /// <summary>
        /// Wraps payload bytes in a relay frame; Relays(0, 0, 1, 0) gives
        /// 48-3A-01-41-00-00-01-00-45-44.
        /// </summary>
        static byte[] Relays(params byte[] x) => Bytes("48-3A-01-41").Concat(x).Concat(Bytes("45-44")).ToArray();

        /// <summary>Resets the points a test set and waits until the lane has read them back.</summary>
        void ClearPlc()
        {
            plc.Write("DB1.DBX0.0", false);
            plc.Write("DB1.DBD16", 0f);
            // The lane shows Over as "0" and MatterHeight as "0.00" only after it has polled the
            // cleared points, so waiting here keeps the next test from seeing stale values.
            Wait.Until(() => app.Lane._Plc.PlcGetValue["Over"] == "0" && app.Lane._Plc.PlcGetValue["MatterHeight"] == "0.00", 3000);
        }

        [Fact]
        public void PlcPointsTheLaneReadsAreShownOnThePlcPanel()
        {
            TwoPlcInfo panel = app.Field<TwoPlcInfo>("PlcInfo");
            try
            {
                plc.Write("DB1.DBX0.0", true);
                plc.Write("DB1.DBD16", 1.5f);
                // A bit of true and a height of 1.5f are expected as 有 and 1.50, with two
                // decimals.
                Assert.True(Wait.Until(() => Text(panel.Over) == "装车完成:有" && Text(panel.MatterHeight) == "料尖高度:1.50", 3000));
                // Asserted without a wait because the PLC panel's labels have already shown the
                // new height.
                Assert.Equal("料    尖:1.50", Text(Hardware.MatterHeight));
            }
            finally
            {
                ClearPlc();
            }
        }

        [Fact]
        public void APlcValueIsStoredWithNoListener()
        {
            ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();
            values["Over"] = "DB1.DBX0.0";
            // No change handler is attached to the wrapper, so this checks that the indexer still
            // writes through to the wrapped dictionary.
            DictionaryWapper<string, string> wrapper = new DictionaryWapper<string, string>(values);
            wrapper["Over"] = "1";
            Assert.Equal("1", values["Over"]);
        }

        [Fact]
        public void APlcThatIsReachableButCannotBeOpenedStaysOffline()
        {
            CsPlc unopened = new CsPlc(app.Lane, "1200", "rack", "1") { Ip = "127.0.0.1" };
            // The private ping handler is invoked directly with a success result, so only its own
            // handling decides isConnect and IsOnLine for a Plc that was never opened.
            typeof(CsPlc).GetMethod("ping_pingEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(unopened, new object[] { "127.0.0.1", true });
            Assert.False(unopened.isConnect);
            Assert.False(unopened.IsOnLine);
        }

        [Fact]
        public void PressingAndReleasingAnFlButtonWritesOneAndZeroToItsAddress()
        {
            // Found by its text 上电 among the buttons of the pb_buttoninfo panel.
            Button powerOn = app.Ui(() => app.Field<Panel>("pb_buttoninfo").Controls.OfType<Button>().First(b => b.Text == "上电"));
            app.Handler("btn_FMControlMousedown_click", powerOn, Left);
            // A bit address reads back as a bool in the stub, so the test compares with true and
            // false.
            Assert.Equal(true, plc.Read("DB1.DBX0.1"));
            app.Handler("btn_FMControlMouseUp_click", powerOn, Left);
            Assert.Equal(false, plc.Read("DB1.DBX0.1"));
        }

        [Fact]
        public void RelayStatusFramesShowTheCurtains()
        {
            string before = app.Lane.JDQvalue;
            using (DevicePlayer relay = new DevicePlayer(9105, 9205))
            {
                try
                {
                    // The third payload byte is set, which the lane records as x3:True and shows
                    // as the back curtain being blocked.
                    relay.Send(Relays(0, 0, 1, 0));
                    Assert.True(Wait.Until(() => Text(Hardware.lb_backgm) == "后光幕:遮挡", 3000));
                    Assert.Equal("x1:False,x2:False,x3:True,x4:False,", app.Lane.JDQvalue);
                    // Only the fourth byte is set now, so the front curtain shows blocked and the
                    // back label goes empty again.
                    relay.Send(Relays(0, 0, 0, 1));
                    Assert.True(Wait.Until(() => Text(Hardware.lb_frontgm) == "前光幕:遮挡" && Text(Hardware.lb_backgm) == "后光幕:", 3000));
                }
                finally
                {
                    // An all-zero frame clears both curtains before JDQvalue is put back, so a
                    // later read does not overwrite the restored value.
                    relay.Send(Relays(0, 0, 0, 0));
                    Wait.Until(() => Text(Hardware.lb_frontgm) == "前光幕:" && Text(Hardware.lb_backgm) == "后光幕:", 3000);
                    app.Lane.JDQvalue = before;
                }
            }
        }

        [Fact]
        public void TheLiftButtonSendsTheUpCommandsOnPressAndTheDownCommandsOnRelease()
        {
            Button lift = app.Field<DingButton>("BtnDing").button1;
            // Checks that the lift button sits two levels inside the pb_btnding panel.
            Assert.Equal("pb_btnding", app.Ui(() => lift.Parent.Parent.Name));
            // For each relay n from 1 to 4 the frame is sent twice, eight frames in all; n = 1
            // with on = 1 gives 48-3A-01-70-01-01-00-00-45-44.
            Func<byte, string> commands = on => string.Join(" ", Enumerable.Range(1, 4).SelectMany(n =>
                Enumerable.Repeat(BitConverter.ToString(new byte[] { 0x48, 0x3A, 0x01, 0x70, (byte)n, on, 0, 0, 0x45, 0x44 }), 2)));
            using (DevicePlayer relay = new DevicePlayer(9105, 9205))
            {
                // Reads eight frames; one that is missing becomes an empty string, so the
                // comparison fails instead of throwing.
                Func<string> received = () => string.Join(" ", Enumerable.Range(0, 8).Select(i => BitConverter.ToString(relay.Receive() ?? new byte[0])));
                app.Handler("dingDown", lift, Left);
                Assert.Equal(commands(1), received());
                app.Handler("dingUp", lift, Left);
                Assert.Equal(commands(0), received());
            }
        }

        [Fact]
        public void AMalformedRelayCommandIsReportedAsAnError()
        {
            string before = app.Lane.ErroInfo;
            try
            {
                app.Lane._Jdq.Write("u");
                // The malformed command itself is appended to the error text.
                Assert.Equal("继电器发送异常:u", app.Lane.ErroInfo);
            }
            finally
            {
                app.Lane.ErroInfo = before;
            }
        }

        [Theory]
        [InlineData(9114, 9214, "0F-03-02-0F-00", "0F-03-02-00-00", "HeguangshanOnelength", "0.12", "lb_henggs", "横光栅：0.12")]
        [InlineData(9115, 9215, "0F-03-02-0F-00", "0F-03-02-00-00", "CarBangHeight", "0.62", "lb_shugs", "竖光栅：0.12")]
        [InlineData(0, 9116, "01-03-02-01-F4-00-00", "01-03-02-00-00-00-00", "FrontOneDis", "5", "lb_frontcj", "前测距:5")]
        [InlineData(0, 9117, "01-03-02-01-F4-00-00", "01-03-02-00-00-00-00", "BackOneDis", "5", "lb_backcj", "后测距:5")]
        [InlineData(9118, 9218, "AA-00-00-00-00-00-00-00-04-D2", "AA-00-00-00-00-00-00-00-00-00", "FrontOneDis", "1.234", "lb_frontcj", "前测距:1.234")]
        [InlineData(9119, 9219, "AA-00-00-00-00-00-00-00-04-D2", "AA-00-00-00-00-00-00-00-00-00", "BackOneDis", "1.234", "lb_backcj", "后测距:1.234")]
        public void SensorRepliesReachTheValuesTheWindowShows(int devicePort, int lanePort, string reply, string clear, string value, string expected, string label, string shown)
        {
            // value names the CSlane property the reply should set, and label names the
            // TwoHardWareInfo label that shows it; both are restored in finally.
            PropertyInfo property = typeof(CSlane).GetProperty(value);
            object before = property.GetValue(app.Lane);
            Label display = (Label)typeof(TwoHardWareInfo).GetField(label).GetValue(Hardware);
            using (DevicePlayer device = new DevicePlayer(devicePort, lanePort))
            {
                try
                {
                    // The window shows every third reading.
                    for (int i = 0; i < 3; i++) device.Send(Bytes(reply));
                    Assert.True(Wait.Until(() => Text(display) == shown, 3000));
                    Assert.Equal(expected, property.GetValue(app.Lane).ToString());
                }
                finally
                {
                    // The clear reply is sent three times for the same reason as the reading, and
                    // the label must change before the property is put back.
                    for (int i = 0; i < 3; i++) device.Send(Bytes(clear));
                    Wait.Until(() => Text(display) != shown, 3000);
                    property.SetValue(app.Lane, before);
                }
            }
        }

        [Theory]
        [InlineData(9114, 9214, "0F-03-02-0F-00", "0F-04-02-FF-00", "0F-03-02-00-00", "HeguangshanOnelength", "0.12")]
        [InlineData(9115, 9215, "0F-03-02-0F-00", "0F-04-02-FF-00", "0F-03-02-00-00", "CarBangHeight", "0.62")]
        [InlineData(9118, 9218, "AA-00-00-00-00-00-00-00-04-D2", "AB-00-00-00-00-00-00-00-10-00", "AA-00-00-00-00-00-00-00-00-00", "FrontOneDis", "1.234")]
        [InlineData(9119, 9219, "AA-00-00-00-00-00-00-00-04-D2", "AB-00-00-00-00-00-00-00-10-00", "AA-00-00-00-00-00-00-00-00-00", "BackOneDis", "1.234")]
        public void SensorRepliesWithOneWrongHeaderByteAreIgnored(int devicePort, int lanePort, string reply, string wrongHeader, string clear, string value, string expected)
        {
            PropertyInfo property = typeof(CSlane).GetProperty(value);
            object before = property.GetValue(app.Lane);
            using (DevicePlayer device = new DevicePlayer(devicePort, lanePort))
            {
                try
                {
                    device.Send(Bytes(reply));
                    // A valid reply must first set the value, so the frame that follows has
                    // something to leave unchanged.
                    Assert.True(Wait.Until(() => property.GetValue(app.Lane).ToString() == expected, 3000));
                    device.Send(Bytes(wrongHeader));
                    // Here Wait.Until is expected to give up: the value must stay at expected for
                    // a full second after the frame whose header differs by one byte, AB for AA or
                    // 04 for 03.
                    Assert.False(Wait.Until(() => property.GetValue(app.Lane).ToString() != expected, 1000));
                }
                finally
                {
                    device.Send(Bytes(clear));
                    property.SetValue(app.Lane, before);
                }
            }
        }

        [Fact]
        public void ALaserStoppedAndStartedAgainKeepsPolling()
        {
            CSJgDistinct laser = new CSJgDistinct(app.Lane, "JGTest") { Ip = "127.0.0.1", Port = 9318, BindPort = 9418 };
            // The query the laser is expected to send as soon as it starts.
            string query = "AA-00-00-20-00-01-00-06-27";
            using (DevicePlayer device = new DevicePlayer(9318, 9418))
            {
                try
                {
                    laser.Start();
                    Assert.Equal(query, BitConverter.ToString(device.Receive() ?? new byte[0]));
                    laser.Stop();
                    // Stopped and started again on the same object; the second receive shows that
                    // polling resumes after a restart.
                    laser.Start();
                    Assert.Equal(query, BitConverter.ToString(device.Receive() ?? new byte[0]));
                }
                finally
                {
                    laser.Stop();
                }
            }
        }

        [Fact]
        public void ARadarStartedASecondTimeStillTakesReplies()
        {
            CSLeDa radar = new CSLeDa(app.Lane, "LEDATest") { Ip = "127.0.0.1", Port = 9316 };
            float before = app.Lane.BackOneDis;
            try
            {
                radar.Start();
                // Started a second time on purpose; it must still take replies on port 9316.
                radar.Start();
                radar.devType = DeviceType.BlackLEDA;
                using (DevicePlayer device = new DevicePlayer(0, 9316))
                    device.Send(Bytes("01-03-02-02-58-00-00"));
                Assert.True(Wait.Until(() => app.Lane.BackOneDis == 6f, 3000));
            }
            finally
            {
                radar.Stop();
                app.Lane.BackOneDis = before;
            }
        }

        [Fact]
        public void ClickingACameraPaneEnlargesItOverTheWallAndClickingAgainPutsItBack()
        {
            PictureBox pane = app.Field<PictureBox>("pb_camerone");
            Panel wall = app.Field<Panel>("pb_camerainfo");
            TableLayoutPanel grid = app.Field<TableLayoutPanel>("tableLayoutPanel1");
            Size small = app.Ui(() => pane.Size);
            app.Handler("pb_camerone_Click", pane, EventArgs.Empty);
            // The first click moves the pane into the wall panel, at the front of its controls,
            // and sizes it to the wall's client area.
            Assert.True(Wait.Until(() => app.Ui(() => pane.Parent == wall && wall.Controls.GetChildIndex(pane) == 0 && pane.Size == wall.ClientSize), 2000));
            app.Handler("pb_camerone_Click", pane, EventArgs.Empty);
            // Mono lays the grid out a moment after the pane is added back.
            Assert.True(Wait.Until(() => app.Ui(() => pane.Parent == grid && grid.GetPositionFromControl(pane) == new TableLayoutPanelCellPosition(0, 0) && pane.Size == small), 2000));
        }

        [Fact]
        public void ASnapshotOfTheCaptureCameraShowsInItsPane()
        {
            PictureBox pane = app.Field<PictureBox>("pb_camerathree");
            string before = app.Lane.Cameraimg;
            // Cleared first, so an image appearing proves the snapshot was loaded into the pane.
            app.Ui(() => pane.Image = null);
            try
            {
                app.Lane._Chk.Write("1");
                // Checked with no wait, so the capture file must exist by the time Write returns.
                Assert.True(File.Exists(app.Lane.Cameraimg));
                Assert.True(Wait.Until(() => app.Ui(() => pane.Image != null), 3000));
            }
            finally
            {
                app.Lane.Cameraimg = before;
                app.Ui(() => pane.Image = null);
            }
        }

        /// <summary>Write takes the snapshot itself; no camera's polling thread takes it again.</summary>
        [Fact]
        public void ASnapshotIsTakenOnceThoughTheCamerasPollingThreadsRun()
        {
            string before = app.Lane.Cameraimg;
            List<string> taken = new List<string>();
            // The first snapshot is held up long enough for every polling thread to look.
            LaneEvent hold = lane =>
            {
                lock (taken) taken.Add(lane.Cameraimg);
                // Only the first call sleeps; any later call is recorded at once, so a second
                // snapshot would show up in taken.
                if (taken.Count == 1) Thread.Sleep(400);
            };
            app.Lane.CamervalueChange += hold;
            try
            {
                app.Lane._Chk.Write("1");
                // After 400 ms, the first handler call has finished its sleep, and any snapshot
                // taken by a polling thread would be in the list by then.
                Thread.Sleep(400);
                Assert.Single(taken);
            }
            finally
            {
                // Detached in finally, so the handler does not outlive the test on the shared
                // lane.
                app.Lane.CamervalueChange -= hold;
                app.Lane.Cameraimg = before;
            }
        }

        [Fact]
        public void ThePlcTestPageWritesAPointThroughTheLanesPlcAndReadsItBack()
        {
            string[] read = new string[2];
            // Whatever Boxes.Dismiss collects while the settings page runs must be empty.
            Assert.Empty(app.Ui(() => Boxes.Dismiss(() =>
            {
                using (SysOption settings = new SysOption(app.Lane))
                {
                    settings.Show();
                    Option page = Private.Field<Option>(settings, "sysFromOption");
                    page.tc_Stone.SelectedIndex = 3;
                    page.cb_testPointName.SelectedValue = "Start";
                    page.cb_testDataSpec.SelectedValue = "boolea";
                    page.tb_testPointaddress.Text = "DB1.DBX0.3";
                    // Writes "1" and then "0" to the point, reading each one back right after it
                    // is written.
                    for (int i = 0; i < 2; i++)
                    {
                        page.tb_testPointValue.Text = i == 0 ? "1" : "0";
                        Private.Call(settings, "sysFromOption_Btn_PointWrite_Click", page.btn_Write, EventArgs.Empty);
                        // The value box is blanked before each read, so the text kept afterwards
                        // comes only from the read handler.
                        page.tb_testPointValue.Text = "";
                        Private.Call(settings, "sysFromOption_Btn_PointRead_Click", page.btn_Read, EventArgs.Empty);
                        read[i] = page.tb_testPointValue.Text;
                    }
                    settings.Close();
                }
            })));
            // A bool point reads back as bool.ToString(), which gives True and False.
            Assert.Equal(new[] { "True", "False" }, read);
        }

        [Fact]
        public void TheSupplementWindowLaysOutItsButtonsWritesOnAPressAndShowsLivePlcValues()
        {
            // Queued on the form's thread with BeginInvoke, so the test goes on at once and finds
            // the window among Application.OpenForms.
            app.Form.BeginInvoke(new Action(() => app.Handler("补料设置ToolStripMenuItem_Click", null, EventArgs.Empty)));
            SuppOption supp = null;
            Assert.True(Wait.Until(() => (supp = Application.OpenForms.OfType<SuppOption>().FirstOrDefault()) != null, 5000));
            Panel buttons = Private.Field<Panel>(supp, "PL_BL");
            try
            {
                Assert.True(Wait.Until(() => app.Ui(() => buttons.Controls.Count) == 6, 3000));
                // The six buttons btn4 to btn9 must be present in this order.
                Assert.Equal(new[] { "btn4", "btn5", "btn6", "btn7", "btn8", "btn9" }, app.Ui(() => buttons.Controls.Cast<Control>().Select(c => c.Name).ToArray()));
                // btn5 lies to the right of btn4 and btn7 below it, so the buttons are laid out in
                // rows.
                Assert.True(app.Ui(() => buttons.Controls["btn5"].Left > buttons.Controls["btn4"].Left && buttons.Controls["btn7"].Top > buttons.Controls["btn4"].Top));
                Button ratio = (Button)buttons.Controls["btn8"];
                app.Ui(() =>
                {
                    // The text box inside the button holds the value that the press writes.
                    ratio.Controls["tbbtn8"].Text = "1.5";
                    Private.Call(supp, "btn_FMControlMousedown_click", ratio, Left);
                    Private.Call(supp, "btn_FMControlMouseUp_click", ratio, Left);
                });
                // A DBD address holds a float as its uint bit pattern in the stub, so
                // ConvertToFloat turns the stored value back into 1.5.
                Assert.Equal(1.5f, ((uint)plc.Read("DB1.DBD12")).ConvertToFloat());
                plc.Write("DB1.DBX0.0", true);
                plc.Write("DB1.DBD16", 2.5f);
                // With Over set and a height of 2.5f, btn6 must turn yellow and btn7 must show
                // 2.50.
                Assert.True(Wait.Until(() => app.Ui(() => buttons.Controls["btn6"].BackColor == Color.Yellow && buttons.Controls["btn7"].Text == "2.50"), 3000));
            }
            finally
            {
                // DBD12 is cleared here, since ClearPlc resets only the Over and height points.
                plc.Write("DB1.DBD12", 0f);
                ClearPlc();
                app.Ui(() => supp.Close());
            }
            // The closed window no longer listens to the lane.
            Assert.True(Wait.Until(() => !Private.Field<Delegate>(app.Lane, "PlcValueChanged").GetInvocationList().Any(d => d.Target == supp), 3000));
        }
    }
}
