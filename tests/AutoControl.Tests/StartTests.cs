using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AutoControl.Tests
{
    /// <summary>The two-screen layout that Program.Main opens with no argument, shared by the lane tests.</summary>
    public class LaneFixture : ProgramFixture<FrmShowHostTwo>
    {
    }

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
            Assert.True(Output.WaitFor(0, "LED 127.0.0.1: 装车系统"));
            string[] captions = app.Ui(() => app.Field<Panel>("pb_buttoninfo").Controls.Cast<Control>().Select(c => c.Text).ToArray());
            Assert.Equal(new[] { "上电", "下电", "开始装车", "手动中" }, captions);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Modal);
        }
    }
}
