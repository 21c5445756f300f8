using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Reflection;
using System.Text;
using ToolContrlibary;
using Xunit;

namespace AutoControl.Tests
{
    /// <summary>Issue 6 jobs 1-4 on the two-screen lane; each test ends with the truck off the scale and the lane reset.</summary>
    [Collection("Lane"), Trait("Process", "Lane")]
    public class LaneJobTests : IDisposable
    {
        readonly LaneFixture app;
        /// <summary>
        /// Uses the lane's PLC address, so PowerOn reads the point the lane writes.
        /// </summary>
        readonly S7.Net.Plc plc = new S7.Net.Plc(S7.Net.CpuType.S71200, "127.0.0.1", 0, 1);

        public LaneJobTests(LaneFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Rows pass frames either as byte arrays or as strings. A string goes out as its UTF-8
        /// bytes, so "qr1002" is six bytes.
        /// </summary>
        static void Send(int from, int to, object frame)
        {
            using (DevicePlayer device = new DevicePlayer(from, to))
                device.Send(frame as byte[] ?? Encoding.UTF8.GetBytes((string)frame));
        }

        /// <summary>Weighbridge frames from the DB device's 127.0.0.1:9106.</summary>
        static void Weigh(double tonnes, int frames = 1)
        {
            // Tonnes go out as whole kilograms: 0.35 gives 350 and 24.6 gives 24600. Math.Round
            // keeps a product just under a whole number from being cut one low by the cast.
            using (DevicePlayer scale = new DevicePlayer(9106, 9206))
                for (int i = 0; i < frames; i++)
                    scale.Weigh((int)Math.Round(tonnes * 1000));
        }

        /// <summary>
        /// Reads a non-public instance property by name. A rename gives null and a
        /// NullReferenceException here.
        /// </summary>
        bool Flag(string name) => (bool)typeof(CSlane).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Lane);

        /// <summary>
        /// DB1.DBX0.1 is the point that the 上电 button writes.
        /// </summary>
        bool PowerOn => (bool)plc.Read("DB1.DBX0.1");

        TwoOrderInfo Order => app.Field<TwoOrderInfo>("Orderinfo");

        void Arrive()
        {
            // One 10 t frame is enough for the lane to take the truck as on the scale.
            Weigh(10);
            Assert.True(Wait.Until(() => app.Lane.CheckDBCheck, 3000));
        }

        /// <summary>
        /// xUnit calls Dispose after every test, so each test leaves the scale at 0 t. The
        /// assertion fails the test whose lane did not reset within 5 s.
        /// </summary>
        public void Dispose()
        {
            Weigh(0, 3);
            Assert.True(Wait.Until(() => !app.Lane.CheckDBCheck && app.Lane.OrderCode == "" && !Flag("IsChecked"), 5000));
        }

        [Fact]
        public void WeighbridgeFrameReachesWeightDisplayLedAndSharedMemory()
        {
            int mark = Output.Mark;
            Weigh(0.35);
            Assert.True(Wait.Until(() => app.Lane.Weight == 0.35f, 3000));
            Assert.True(Wait.Until(() => app.Ui(() => Order.lb_weight.Text) == "地磅:0.35", 3000));
            Assert.True(Output.WaitFor(mark, "LED 127.0.0.1: 地磅:0.35吨", 3000));
            // Under Mono a named map is seen only inside its own process, which is where the test runs.
            // The value stays there after a collection, while the lane still holds its mapping.
            GC.Collect();
            // Finalizers run before the map is opened, so a mapping the lane lost to the collector
            // would show up here.
            GC.WaitForPendingFinalizers();
            using (MemoryMappedFile memory = MemoryMappedFile.OpenExisting(CSlane.LaneId))
            using (MemoryMappedViewAccessor view = memory.CreateViewAccessor())
            {
                // Reads 1024 bytes from the start and drops the zero padding, so the lane must
                // write the weight text as UTF-8 at offset 0.
                byte[] text = new byte[1024];
                view.ReadArray(0, text, 0, text.Length);
                Assert.Equal("0.35", Encoding.UTF8.GetString(text).TrimEnd('\0'));
            }
        }

        [Fact]
        public void ScaleStabilityComparesTheWeightsAsNumbers()
        {
            // The seed's 5 samples and 0.02 t spread: 9.98 to 10.05 is not stable.
            System.Text.StringBuilder samples = new System.Text.StringBuilder();
            bool stable = false;
            // Samples go in one at a time through the same builder, and only the result after the
            // fifth is asserted. Compared as text, "9.98" sorts after "10.05", so the largest
            // would be 9.99 and the 0.07 t spread would be missed.
            foreach (string weight in new[] { "9.98", "10.00", "10.01", "9.99", "10.05" })
                stable = app.Lane._LoadoMeter.DBstatus(weight, "0.02", "5", samples);
            Assert.False(stable);
        }

        [Fact]
        public void TruckOnScaleIsWelcomedAndLeavingClearsOrderResetsLaneAndPowersOff()
        {
            int mark = Output.Mark;
            Arrive();
            Assert.True(Output.WaitFor(mark, "LED 127.0.0.1: 请前后移动车辆", 3000));
            Assert.True(Output.WaitFor(mark, "VOICE 127.0.0.1: 欢迎使用自动装车系统", 3000));
            // A card frame whose card number leads to order DD20240001.
            Send(9102, 9202, new byte[] { 0xBB, 0xFF, 0x01, 0x1A, 0x2B, 0x3C, 0x4D });
            Assert.True(Wait.Until(() => app.Lane.OrderCode == "DD20240001" && PowerOn, 5000));
            // Weight frames are sent again, because the order labels are rewritten when such
            // frames arrive.
            Weigh(10, 3);
            Assert.True(Wait.Until(() => app.Ui(() => Order.lb_order.Text) == "单   号：DD20240001", 3000));

            mark = Output.Mark;
            Weigh(0, 3);
            Assert.True(Wait.Until(() => !app.Lane.CheckDBCheck, 5000));
            Assert.True(Output.WaitFor(mark, "LED 127.0.0.1: 装车系统", 3000));
            // Leaving the scale must clear the power point.
            Assert.False(PowerOn);
            Assert.False(Flag("IsChecked"));
            Assert.Equal("", app.Lane.CardNum);
            // These fields are waited for, since they may clear a moment after CheckDBCheck drops.
            Assert.True(Wait.Until(() => app.Lane.OrderCode == "" && app.Lane.CarNum == "" && app.Lane.YzWight == "0", 3000));
            Assert.Equal("单   号：", app.Ui(() => Order.lb_order.Text));
        }

        /// <summary>
        /// Every source must fill the same fields. The camera on 9108 sends its plate with a
        /// leading 蓝, which CarNum drops, while the one on 9120 sends it without.
        /// </summary>
        [Theory]
        [InlineData(9102, 9202, new byte[] { 0xBB, 0xFF, 0x01, 0x1A, 0x2B, 0x3C, 0x4D }, "DD20240001", "京A12345", "30")]
        [InlineData(9103, 9203, "qr1002", "DD20240002", "京B67890", "25")]
        [InlineData(0, 9108, "蓝京A12345", "DD20240001", "京A12345", "30")]
        [InlineData(9120, 9220, "京B67890", "DD20240002", "京B67890", "25")]
        public void CardQrCodeAndPlateCamerasFillTheOrder(int from, int to, object frame, string orderNo, string plate, string preload)
        {
            Arrive();
            Send(from, to, frame);
            Assert.True(Wait.Until(() => app.Lane.OrderCode == orderNo, 5000));
            Assert.Equal(plate, app.Lane.CarNum);
            Assert.Equal("碎石", app.Lane.LaneStoneName);
            Assert.Equal(preload, app.Lane.YzWight);
        }

        /// <summary>
        /// Runs use while a plate camera of a second lane is started on 127.0.0.1:port, then stops it
        /// and gives the lane's cameras back their SDK user ID for 127.0.0.1.
        /// </summary>
        static void WithAnotherLanesCamera(int port, Action<CSlane> use)
        {
            Dictionary<string, int> ids = (Dictionary<string, int>)typeof(CSHK).GetField("IportD", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            int id = ids["127.0.0.1"];
            // A fresh lane rather than the fixture's, so a plate that reaches it shows that the
            // camera reports to its own lane.
            CSlane other = new CSlane();
            CSHK camera = new CSHK(other, "admin", "12345") { Ip = "127.0.0.1", Port = port };
            camera.Start();
            try
            {
                use(other);
            }
            finally
            {
                camera.Stop();
                ids["127.0.0.1"] = id;
            }
        }

        /// <summary>Plates from a camera reach that camera's own lane, not the lane of the first camera started.</summary>
        [Fact]
        public void APlateCameraReportsToItsOwnLane()
        {
            WithAnotherLanesCamera(9130, other =>
            {
                Send(0, 9130, "蓝京C24680");
                Assert.True(Wait.Until(() => other.PlateNumBer == "京C24680", 3000));
                // The fixture's lane must not take the plate as well.
                Assert.NotEqual("京C24680", app.Lane.PlateNumBer);
            });
        }

        /// <summary>Stopping one camera releases only that camera, so the lane's recognition camera still reports.</summary>
        [Fact]
        public void StoppingAnotherPlateCameraLeavesTheLanesCamerasReporting()
        {
            // The other camera is started and stopped before the lane's camera sends, so stopping
            // it must not release the lane's camera.
            WithAnotherLanesCamera(9131, other => { });
            Arrive();
            Send(0, 9108, "蓝京A12345");
            Assert.True(Wait.Until(() => app.Lane.OrderCode == "DD20240001", 5000));
        }

        [Fact]
        public void OtherMaterialIsRefusedAndNoOrderOrNoServiceAsksForABooking()
        {
            Arrive();
            int mark = Output.Mark;
            // A card whose order is for another material. The lane must refuse it with the
            // mismatch message.
            Send(9102, 9202, new byte[] { 0xBB, 0xFF, 0x01, 0x11, 0x22, 0x33, 0x44 });
            Assert.True(Output.WaitFor(mark, "料类与车道不符", 5000));
            Assert.EndsWith("验证物料不匹配", app.Lane.ErroInfo);

            mark = Output.Mark;
            // The order service has no order for qr9999 and answers with status 0.
            Send(9103, 9203, "qr9999");
            Assert.True(Output.WaitFor(mark, "LED 127.0.0.1: 未下预约单", 5000));
            Assert.Equal("未下预约单，请先下预约单", app.Lane.ErroInfo);

            string address = CSlane.CheckAddress;
            // No order service answers at this address. An unreachable service must give the same
            // message as a missing order.
            CSlane.CheckAddress = "http://127.0.0.1:1/check?";
            try
            {
                mark = Output.Mark;
                Send(9103, 9203, "qr1001");
                Assert.True(Output.WaitFor(mark, "LED 127.0.0.1: 未下预约单", 5000));
            }
            finally
            {
                // This is a static setting, so it is put back for the other tests.
                CSlane.CheckAddress = address;
            }
            Assert.True(string.IsNullOrEmpty(app.Lane.OrderCode));
            Assert.False(Flag("IsChecked"));
        }

        /// <summary>Tare and gross as the lane raises them, once the weight display has rewritten the tare label.</summary>
        [Fact]
        public void GrossWeightShowsTheNetWeightAfterTheWeightDisplayRewroteTheTare()
        {
            Arrive();
            Send(9102, 9202, new byte[] { 0xBB, 0xFF, 0x01, 0x1A, 0x2B, 0x3C, 0x4D });
            Assert.True(Wait.Until(() => app.Lane.OrderCode == "DD20240001" && PowerOn, 5000));
            app.Lane.TareWeight = "10";
            Weigh(10, 3);
            // Ensures the weight display has rewritten the tare label before the gross is set.
            Assert.True(Wait.Until(() => app.Ui(() => Order.lb_tareWeight.Text) == "皮   重：10", 3000));
            // Net weight is gross minus tare, so 30 − 10 shows as 20.00. The label must be right
            // at once, with no wait.
            app.Lane.GrossWeight = "30";
            Assert.Equal("净  重:   20.00", app.Ui(() => Order.lb_jWeight.Text));
        }

        [Fact]
        public void ManualLoadingPowersThePlcOnAndClosesAtThePreload()
        {
            // Fails first if the lane is not set to manual loading, since the rest of the test
            // depends on it.
            Assert.Equal(StoWageType.HandMovement, LoadMethod.Movement);
            // Cleared first, so a PowerOn of true below can only come from the lane's write.
            plc.Write("DB1.DBX0.1", false);
            Arrive();
            Send(9103, 9203, "qr1002");
            Assert.True(Wait.Until(() => Flag("IsLoading") && PowerOn, 5000));
            // 24.6 t is under the 25 t preload of qr1002's order, yet loading must still end.
            Weigh(24.6);
            // The monitor may still be in the 6 s pause of an earlier HandClose.
            Assert.True(Wait.Until(() => !Flag("IsLoading"), 8000));
            Assert.False(Flag("IsChecked"));
        }
    }
}
