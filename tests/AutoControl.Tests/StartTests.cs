/*
 * Checks the lane window that Program.Main opens with no argument. The "Lane" collection starts
 * the program once, so both tests share one window, lane service and captured output. The first
 * test reads the state left by startup. The second calls the window's mode handlers on its own
 * thread and checks which mode button is enabled after each call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ToolContrlibary;
using Xunit;

namespace AutoControl.Tests
{
    /// <summary>The two-screen layout that Program.Main opens with no argument, shared by the lane tests.</summary>
    public class LaneFixture : ProgramFixture<FrmShowHostTwo>
    {
    }

    /// <summary>
    /// The collection name ties StartTests to LaneFixture, so the program starts only once for
    /// every test in "Lane".
    /// </summary>
    [CollectionDefinition("Lane")]
    public class LaneCollection : ICollectionFixture<LaneFixture>
    {
    }

    [Collection("Lane"), Trait("Process", "Lane")]
    public class StartTests
    {
        readonly LaneFixture app;

        public StartTests(LaneFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void MainWindowLoadsTheLaneLaysOutItsButtonsAndStartsTheService()
        {
            Assert.True(app.Lane.Running);
            Assert.Equal("LANE01", CSlane.LaneId);
            Assert.Equal("碎石", CSlane.Stone);
            // Mark 0 searches every line captured since Output.Install, so a line written during
            // startup, before this test ran, still counts.
            Assert.True(Output.WaitFor(0, "LED 127.0.0.1: 装车系统"));
            // The panel's controls are read through Ui because they belong to the window's thread.
            string[] captions = app.Ui(() => app.Field<Panel>("pb_buttoninfo").Controls.Cast<Control>().Select(c => c.Text).ToArray());
            Assert.Equal(new[] { "上电", "下电", "开始装车", "手动中" }, captions);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Modal);
        }

        /// <summary>After automatic, the switch to manual leaves automatic to be chosen again.</summary>
        [Fact]
        public void SwitchingToManualLetsTheOperatorChooseAutomaticAgain()
        {
            TwoBtnOperModel mode = app.Field<TwoBtnOperModel>("BtnMode");
            S7.Net.Plc plc = new S7.Net.Plc(S7.Net.CpuType.S71200, "127.0.0.1", 0, 1);
            try
            {
                // The handler is called by reflection with a null sender and empty args.
                app.Handler("ChangeAutoDown", null, EventArgs.Empty);
                Assert.True(app.Ui(() => !mode.btn_AutoModel.Enabled && mode.btn_HandleModel.Enabled));
                app.Handler("ChangeSdDown", null, EventArgs.Empty);
                Assert.Equal(StoWageType.HandMovement, LoadMethod.Movement);
                Assert.True(app.Ui(() => mode.btn_AutoModel.Enabled && !mode.btn_HandleModel.Enabled));
            }
            finally
            {
                // This runs even after a failed assertion, so later tests in the shared collection
                // start from the mode ChangeSdDown sets.
                app.Handler("ChangeSdDown", null, EventArgs.Empty);
                plc.Write("DB1.DBX0.5", false);
                plc.Write("DB1.DBX0.6", false);
            }
        }
    }
}
