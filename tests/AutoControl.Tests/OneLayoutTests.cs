using System.Linq;
using System.Windows.Forms;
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
    }
}
