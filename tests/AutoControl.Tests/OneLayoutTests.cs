using System;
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
    /// <summary>The other layout, which Program.Main opens with the argument One.</summary>
    public class OneFixture : ProgramFixture<FrmShowHostOne>
    {
        public OneFixture() : base("One")
        {
        }
    }

    [CollectionDefinition("One")]
    public class OneCollection : ICollectionFixture<OneFixture>
    {
    }

    [Collection("One"), Trait("Process", "One")]
    public class OneLayoutTests
    {
        readonly OneFixture app;

        public OneLayoutTests(OneFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void OneLayoutStartsTheLaneWithItsModeButtons()
        {
            Assert.True(app.Lane.Running);
            TwoBtnOperModel mode = app.Field<TwoBtnOperModel>("BtnMode");
            Assert.True(app.Ui(() => mode.Parent != null && mode.btn_AutoModel.Enabled && !mode.btn_HandleModel.Enabled));
            Assert.Equal(4, app.Ui(() => app.Field<Panel>("pb_buttoninfo").Controls.Count));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Modal);
        }

        /// <summary>Back to manual mode with the truck gone: scale at 0, no beams blocked, no distance, PLC bits cleared.</summary>
        void EndAutoMode(Plc plc, DevicePlayer scale, DevicePlayer grating, DevicePlayer laser)
        {
            app.Handler("ChangeSdDown", null, EventArgs.Empty);
            scale.Weigh(0);
            grating.Send(0x0F, 0x03, 0x04, 0, 0, 0, 0);
            laser.Send(0xAA, 0, 0, 0x20, 0, 1, 0, 0, 0, 0);
            Assert.True(Wait.Until(() => !app.Lane.CheckDBCheck, 4000));
            foreach (string bit in new[] { "0.0", "0.1", "0.2", "0.3", "0.5", "0.6" }) plc.Write("DB1.DBX" + bit, false);
        }

        /// <summary>Issue 6 job 5: card 1a2b3c4d (order 1001, preload 30) loaded in automatic mode.</summary>
        [Fact]
        public void AutoModeLoadsTheCheckedOrderFromTareToNetWeight()
        {
            Plc plc = new Plc(CpuType.S71200, "127.0.0.1", 0, 1);
            using (DevicePlayer scale = new DevicePlayer(9106, 9206))
            using (DevicePlayer card = new DevicePlayer(9102, 9202))
            using (DevicePlayer grating = new DevicePlayer(9115, 9215))
            using (DevicePlayer laser = new DevicePlayer(9119, 9219))
            {
                int mark = Output.Mark;
                try
                {
                    app.Handler("ChangeAutoDown", null, EventArgs.Empty);
                    // 31 beams blocked: 30 * 0.04 = 1.2 m (Matter carheight 1.2); back distance 4.000 m: 6.0 - 4.0 + 0.2 >= 0.5 + 1.2.
                    grating.Send(0x0F, 0x03, 0x04, 0xFF, 0xFF, 0xFF, 0x7F);
                    laser.Send(0xAA, 0, 0, 0x20, 0, 1, 0, 0, 0x0F, 0xA0);
                    scale.Weigh(10000);
                    card.Send(0xBB, 0xFF, 0x01, 0x1A, 0x2B, 0x3C, 0x4D);
                    Assert.True(Output.WaitFor(mark, "POST /tare stone_id=11&type=1&weight=10&id=C001&terminal=LANE01", 10000));
                    Assert.True(Output.WaitFor(mark, ".jpg&order_id=C001", 3000));
                    Assert.True(Output.WaitFor(mark, "倒计时:1", 10000));
                    Assert.True(Wait.Until(() => (bool)plc.Read("DB1.DBX0.3"), 3000));
                    TextBoxInfo panel = app.Field<TextBoxInfo>("TbInfo");
                    Assert.True(Wait.Until(() => app.Ui(() => panel.tb_carfloorheight.Text == "2" && panel.tb_carbangheight.Text == "1.7" && panel.tb_carlong.Text == "12"), 3000));
                    Assert.Equal(0.8f, ((uint)plc.Read("DB1.DBD12")).ConvertToFloat());
                    plc.Write("DB1.DBX0.0", true);
                    scale.Weigh(30000);
                    Assert.True(Output.WaitFor(mark, "净重:20吨", 8000));
                    Assert.Single(Output.Since(mark), l => l.Contains("POST /tare"));
                    Assert.Contains(Output.Since(mark), l => l.Contains("POST /gross stone_id=11&type=1&weight=30&id=C001"));
                    Assert.Equal("净重:   20.00", app.Ui(() => app.Field<TwoOrderInfo>("Orderinfo").lb_jWeight.Text));
                    Assert.Contains("\"status\":\"3\"", OrderService.Check("cardNolqr", "1a2b3c4d"));
                }
                finally
                {
                    EndAutoMode(plc, scale, grating, laser);
                }
            }
        }

        /// <summary>A value button (btnPointspec 2) on the main panel shows its PLC point's current value.</summary>
        [Fact]
        public void ValueButtonShowsThePlcPointsCurrentValue()
        {
            Plc plc = new Plc(CpuType.S71200, "127.0.0.1", 0, 1);
            SQLiteDBHelper db = new SQLiteDBHelper(Path.Combine(TestDb.Folder, "RemoteDb.db3"));
            Action reload = () => app.Ui(() => typeof(FrmShowHostOne).GetMethod("LoadBtnInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Form, null));
            db.ExecuteNonQuery("insert into btnConfig (btnID, btnName, btnText, btnBackImage, btnBackImageDown, btnPoint, btnPointaddress, btnPointspec, btnPointdz, btnRowNumber, btnNumber, btnTextIndex, btnPointType) " +
                "values (11, 'btn10', '料尖高度', '', '', '料尖高度', 'DB1.DBD16', '2', '0', '2', '5', 'MatterHeight', 'FL')", null);
            db.ExecuteNonQuery("update btnConfig set btnNumber = '5' where btnPointType = 'FL'", null);
            try
            {
                reload();
                Control button = app.Ui(() => app.Field<Panel>("pb_buttoninfo").Controls["btn10"]);
                plc.Write("DB1.DBD16", 1.5f);
                Assert.True(Wait.Until(() => app.Ui(() => button.Text) == "料尖高度:1.50", 5000));
                plc.Write("DB1.DBD16", 2.5f);
                Assert.True(Wait.Until(() => app.Ui(() => button.Text) != "料尖高度:1.50", 5000));
                Assert.Equal("料尖高度:2.50", app.Ui(() => button.Text));
            }
            finally
            {
                db.ExecuteNonQuery("delete from btnConfig where btnID = 11", null);
                db.ExecuteNonQuery("update btnConfig set btnNumber = '4' where btnPointType = 'FL'", null);
                reload();
                plc.Write("DB1.DBD16", 0f);
            }
        }

        /// <summary>Each snapshot of the scale camera takes the place of the one shown, which is released.</summary>
        [Fact]
        public void CameraSnapshotReleasesThePreviousOne()
        {
            PictureBox box = app.Field<PictureBox>("pb_camerathree");
            app.Lane._Chk.Write("1");
            Image first = app.Ui(() => box.Image);
            Assert.NotNull(first);
            app.Lane._Chk.Write("1");
            Assert.NotSame(first, app.Ui(() => box.Image));
            Assert.Throws<ArgumentException>(() => first.Width);
        }

        /// <summary>
        /// Automatic mode with QR qr1002 (order 1002, preload 25): the tare waits while the relay board reports
        /// curtain x1 blocked, and the valve opens once the height check passes after the countdown is over.
        /// </summary>
        [Fact]
        public void AutoModeTaresOnlyWithClearCurtainsAndOpensTheValveWhenTheHeightMatchesLate()
        {
            Plc plc = new Plc(CpuType.S71200, "127.0.0.1", 0, 1);
            byte[] clear = { 0x48, 0x3A, 0x01, 0x41, 0, 0, 0, 0, 0x45, 0x44 };
            using (DevicePlayer scale = new DevicePlayer(9106, 9206))
            using (DevicePlayer scanner = new DevicePlayer(9103, 9203))
            using (DevicePlayer relay = new DevicePlayer(9105, 9205))
            using (DevicePlayer grating = new DevicePlayer(9115, 9215))
            using (DevicePlayer laser = new DevicePlayer(9119, 9219))
            {
                int mark = Output.Mark;
                try
                {
                    app.Handler("ChangeAutoDown", null, EventArgs.Empty);
                    relay.Send(0x48, 0x3A, 0x01, 0x41, 1, 0, 0, 0, 0x45, 0x44);
                    Assert.True(Wait.Until(() => app.Lane.JDQvalue == "x1:True,x2:False,x3:False,x4:False,", 3000));
                    // 26 beams: 25 * 0.04 = 1.0 m, parked (6.0 - 4.0 + 0.2 >= 0.5 + 1.0), but no Matter row is for 1.0 m.
                    grating.Send(0x0F, 0x03, 0x04, 0xFF, 0xFF, 0xFF, 0x03);
                    laser.Send(0xAA, 0, 0, 0x20, 0, 1, 0, 0, 0x0F, 0xA0);
                    scale.Weigh(10000);
                    scanner.Send("qr1002");
                    Assert.True(Output.WaitFor(mark, "LED 127.0.0.1: 完全上地磅", 10000));
                    Assert.DoesNotContain(Output.Since(mark), l => l.Contains("POST /tare"));
                    relay.Send(clear);
                    Assert.True(Output.WaitFor(mark, "POST /tare stone_id=11&type=1&weight=10&id=C002", 5000));

                    Assert.True(Output.WaitFor(mark, "倒计时:1", 10000));
                    Thread.Sleep(2500);
                    Assert.False((bool)plc.Read("DB1.DBX0.3"));
                    grating.Send(0x0F, 0x03, 0x04, 0xFF, 0xFF, 0xFF, 0x7F);
                    Assert.True(Wait.Until(() => (bool)plc.Read("DB1.DBX0.3"), 3000));
                }
                finally
                {
                    relay.Send(clear);
                    EndAutoMode(plc, scale, grating, laser);
                }
            }
        }

        /// <summary>识别 re-triggers the recognition camera, whose last plate (京B67890, order 1002) is checked again.</summary>
        [Fact]
        public void RecognitionButtonChecksTheCamerasLastPlateAgain()
        {
            using (DevicePlayer scale = new DevicePlayer(9106, 9206))
            using (DevicePlayer camera = new DevicePlayer(0, 9108))
            {
                scale.Weigh(10000);
                Assert.True(Wait.Until(() => app.Lane.CheckDBCheck, 3000));
                int mark = Output.Mark;
                camera.Send("蓝京B67890");
                Assert.True(Output.WaitFor(mark, "车牌:京B67890"));
                scale.Weigh(0);
                Assert.True(Wait.Until(() => !app.Lane.CheckDBCheck && app.Lane.PlateNumBer == "", 4000));
                scale.Weigh(10000);
                Assert.True(Wait.Until(() => app.Lane.CheckDBCheck, 3000));
                mark = Output.Mark;
                app.Handler("Btn_SbCamera_Click", null, EventArgs.Empty);
                Assert.True(Output.WaitFor(mark, "GET /check?type=plateNumber&value=京B67890"));
                Assert.True(Output.WaitFor(mark, "车牌:京B67890"));
                scale.Weigh(0);
                Assert.True(Wait.Until(() => !app.Lane.CheckDBCheck && app.Lane.PlateNumBer == "", 4000));
            }
        }
    }
}
