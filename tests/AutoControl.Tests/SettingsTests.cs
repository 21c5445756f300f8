using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ToolContrlibary;
using Xunit;

namespace AutoControl.Tests
{
    /// <summary>
    /// The settings window as 车道设置 opens it after the login, on a fresh database: each test sets
    /// a page's controls as a user would and calls the handler its button or grid is wired to.
    /// </summary>
    [Trait("Process", "Settings")]
    public class SettingsTests : IDisposable
    {
        readonly SysOption window;
        readonly Option page;

        public SettingsTests()
        {
            TestDb.Fresh();
            window = new SysOption(null);
            window.Show();
            page = Private.Field<Option>(window, "sysFromOption");
        }

        public void Dispose()
        {
            window.Dispose();
        }

        /// <summary>Calls one of the owner's handlers, closing the boxes it shows; gives their texts.</summary>
        static List<string> Call(object owner, string handler, object sender = null, EventArgs args = null)
        {
            return Boxes.Dismiss(() => Private.Call(owner, handler, sender, args ?? EventArgs.Empty));
        }

        List<string> Click(string handler)
        {
            return Call(window, handler);
        }

        /// <summary>Clicks a row of a grid: it becomes the selected row and the grid's CellClick handler runs.</summary>
        void Pick(DataGridView grid, int row, string handler)
        {
            grid.CurrentCell = grid.Rows[row].Cells[0];
            Call(window, handler, grid, new DataGridViewCellEventArgs(0, row));
        }

        static string[] Column(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        /// <summary>The first column of a query on RemoteDb.db3, as text.</summary>
        static string[] Db(string sql)
        {
            return new SQLiteDBHelper(Path.Combine(TestDb.Folder, "RemoteDb.db3")).ExecuteDataTable(sql, null)
                .Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0])).ToArray();
        }

        [Fact]
        public void LoginLetsTheSeededOperatorInAndRefusesAWrongPasswordOrAnEmptyName()
        {
            UserManager users = new UserManager();
            Assert.True(users.Login("admin", "123456"));
            Assert.False(users.Login("admin", "654321"));
            Assert.False(users.Login("", "123456"));
            Db("update User set password='123456' where username='admin'");
            Assert.True(users.Login("admin", "123456"));
            using (login form = new login(null))
            {
                form.Show();
                Private.Field<TextBox>(form, "tb_username").Text = "admin";
                Private.Field<TextBox>(form, "tb_password").Text = "1234";
                Assert.Equal(new[] { "用户名或密码错误" }, Call(form, "btn_ok_Click"));
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void LaneParametersAreShownEditedAndSavedASecondLaneOrAnEmptyFieldIsRefused()
        {
            Assert.Equal(new[] { "LANE01" }, Column(page.dg_stone, 17));
            Pick(page.dg_stone, 0, "dataGridViewCellClick");
            Assert.Equal("LANE01", page.tb_laneid.Text);
            Assert.Equal("碎石", page.tb_MatterName.Text);
            Assert.Equal("Y", page.cb_yl.Text);
            Assert.Equal(1, page.nm_fmnumber.Value);

            page.tb_RightTime.Text = "7";
            Assert.Equal(new[] { "更新成功" }, Click("sysFromOption_Btnn_StoneEdit"));
            Assert.Equal(new[] { "7" }, Db("select RightTime from StoneParameter"));
            Assert.Equal(new[] { "7" }, Column(page.dg_stone, 8));

            Assert.Equal(new[] { "已有车道配置信息，请删除后在新增" }, Click("sysFromOption_Btn_StoneAdd"));
            page.tb_MatterName.Text = "";
            Assert.Equal(new[] { "配置相关信息必须填写!", "更新失败" }, Click("sysFromOption_Btnn_StoneEdit"));
            Assert.Equal(new[] { "碎石" }, Db("select stoneName from StoneParameter"));
        }

        [Fact]
        public void HardwareIsListedFoundAddedAndDeletedAndItsTypeTemplatesBecomeItsProperties()
        {
            Assert.Equal(20, page.dg_hardware.Rows.Count);
            page.cb_devices.SelectedValue = "DB";
            Click("sysFromOption_Btn_findHardWareClick");
            Assert.Equal(new[] { "6" }, Column(page.dg_hardware, 0));
            Assert.Equal("0", page.cb_devices.SelectedValue);

            page.cb_devices.SelectedValue = "DB";
            page.tb_deviceiP.Text = "127.0.0.1";
            page.tb_devicePort.Text = "9130";
            page.tb_localPort.Text = "9230";
            Click("sysFromOption_Btn_btnHardWareClick");
            Assert.Equal(new[] { "21" }, Db("select id from device where type='DB' and Port=9130 and bindPort=9230"));
            Assert.Equal(21, page.dg_hardware.Rows.Count);

            Pick(page.dg_hardware, 20, "devicesGridViewCellClick");
            Assert.Equal("21", page.tb_deviceid.Text);
            Assert.Equal(new[] { "没选中删除的属性值" }, Click("sysFromOption_Btn_DelHardwareProClick"));
            Assert.Equal(new[] { "DBminNum", "DBWdNum", "DBWdMinMum" }, Column(page.dg_hardwareProp, 2));
            page.dg_hardwareProp.Rows[0].Cells[3].Value = "0.8";
            Click("sysFromOption_Btn_AddHardwareProClick");
            Assert.Equal(new[] { "DBminNum0.8", "DBWdNum5", "DBWdMinMum0.02" }, Db("select devicePro || deviceValue from deviceProperties where deviceID=21 order by id"));
            Assert.Equal(3, page.dg_hardWareOption.Rows.Count);

            page.dg_hardWareOption.CurrentCell = page.dg_hardWareOption.Rows[0].Cells[0];
            Click("sysFromOption_Btn_DelHardwareProClick");
            Assert.Equal(new[] { "DBWdNum", "DBWdMinMum" }, Db("select devicePro from deviceProperties where deviceID=21 order by id"));
            Click("sysFromOption_Btn_btnDelHardwareClick");
            Assert.Empty(Db("select id from device where id=21 union all select id from deviceProperties where deviceID=21"));
            Assert.Equal(20, page.dg_hardware.Rows.Count);
        }

        [Fact]
        public void PlcPointsAreFoundAddedAndDeleted()
        {
            page.cb_pointtype.SelectedValue = "BL";
            Click("sysFromOption_Btn_PointFind_Click");
            Assert.Equal(new[] { "DownNumber", "MatterHeight" }, Column(page.dg_point, 2));
            page.cb_pointName.SelectedIndex = -1;
            Click("sysFromOption_Btn_PointFind_Click");
            Assert.Equal(new[] { "DownNumber", "MatterHeight" }, Column(page.dg_point, 2));

            page.cb_pointtype.SelectedValue = "FL";
            page.cb_pointName.SelectedValue = "yzWeight";
            page.txt_pointAddress.Text = "DB1.DBD20";
            page.cb_pointPro.SelectedValue = "isRead";
            page.cb_pointSpec.SelectedValue = "dfloat";
            page.tb_info.Text = "预装重量2";
            page.txt_pointAddress.Text = "";
            Assert.Equal(new[] { "点位相关信息必须填写!" }, Click("sysFromOption_Btn_PointAdd_Click"));
            Assert.Equal(new[] { "11" }, Db("select count(*) from PlcPoint"));
            page.txt_pointAddress.Text = "DB1.DBD20";
            Click("sysFromOption_Btn_PointAdd_Click");
            Assert.Equal(new[] { "FL yzWeight 1 0 2 预装重量2 1" }, Db("select pointtype||' '||PointName||' '||isRead||' '||isWrite||' '||dataSpe||' '||des||' '||laneid from PlcPoint where PointAddress='DB1.DBD20'"));
            Assert.Equal("DB1.DBD20", page.dg_point.Rows[0].Cells[3].Value);

            Click("sysFromOption_Btn_PointDel_Click");
            Assert.Empty(Db("select ID from PlcPoint where PointAddress='DB1.DBD20'"));
            Assert.Equal(11, page.dg_point.Rows.Count);
        }

        [Fact]
        public void InterfacesAreAddedEditedDeletedAndListed()
        {
            Assert.Equal(new[] { "校验接口", "称皮接口", "称毛接口", "图片接口", "打印接口" }, Column(page.dg_interface, 1));
            page.cb_interfaceType.SelectedIndex = 5;
            page.rd_post.Checked = true;
            page.num_csnum.Value = 2;
            Assert.Equal(new[] { "相关信息必须填写!" }, Click("sysFromOption_btnInterfaceClick"));
            page.tb_address.Text = "http://127.0.0.1:8099/print2";
            page.cb_interfaceType.SelectedIndex = 0;
            Assert.Equal(new[] { "相关信息必须填写!" }, Click("sysFromOption_btnInterfaceClick"));
            Assert.Equal(new[] { "5" }, Db("select count(*) from interface"));
            page.cb_interfaceType.SelectedIndex = 5;
            Click("sysFromOption_btnInterfaceClick");
            Assert.Equal(new[] { "打印接口 5 http://127.0.0.1:8099/print2 Post 2" }, Db("select interfaceName||' '||interfaceNameId||' '||interfaceAddress||' '||interfaceSpec||' '||interfaceNumber from interface where interfaceid=6"));
            Assert.Equal(6, page.dg_interface.Rows.Count);

            page.tb_address.Text = "";
            page.rd_get.Checked = true;
            page.cb_interfaceType.SelectedIndex = 0;
            Pick(page.dg_interface, 5, "interFacedataGridViewCellClick");
            Assert.Equal("打印接口", page.cb_interfaceType.Text);
            Assert.True(page.rd_post.Checked);
            page.tb_address.Text = "http://127.0.0.1:8099/print3";
            Assert.Equal(new[] { "更新成功" }, Click("sysFromOption_btnEditInterfaceClick"));
            Assert.Equal(new[] { "打印接口 5 http://127.0.0.1:8099/print3 Post 2" }, Db("select interfaceName||' '||interfaceNameId||' '||interfaceAddress||' '||interfaceSpec||' '||interfaceNumber from interface where interfaceid=6"));

            Pick(page.dg_interface, 5, "interFacedataGridViewCellClick");
            Click("sysFromoption_btnDelInterfaceClick");
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Db("select interfaceid from interface"));
            Assert.Equal(5, page.dg_interface.Rows.Count);
        }

        [Fact]
        public void MaterialTipRowsAreAddedFoundEditedAndDeleted()
        {
            page.tb_carlength.Text = "13";
            page.tb_carwidth.Text = "2.5";
            page.tb_carheight.Text = "1.5";
            page.tb_yzweight.Text = "40";
            page.tb_matterheight.Text = "1.0";
            Click("sysFromOption_Btn_matteradd_Click");
            Assert.Equal(new[] { "1.2 0.8", "1.5 1.0" }, Db("select carheight||' '||matterheight from Matter order by carid"));
            Assert.Equal("1.0", new Matter().GetMatterOpt(new Matter { CarLength = "13", CarWidth = "2.5", CarHeight = "1.5", MatterYzWeight = "40" }));
            Assert.Equal(2, page.dg_matter.Rows.Count);

            Click("sysFromOption_Btn_matterfind_Click");
            Assert.Equal(new[] { "2" }, Column(page.dg_matter, 0));

            page.tb_matterheight.Text = "";
            Pick(page.dg_matter, 0, "MatterdataGridViewCellClick");
            Assert.Equal("1.0", page.tb_matterheight.Text);
            page.tb_matterheight.Text = "1.1";
            page.tb_carlength.Text = "";
            Assert.Equal(new[] { "料尖信息更新失败" }, Click("sysFromOption_Btn_matteredit_Click"));
            Assert.Equal(new[] { "13 1.0" }, Db("select carlength||' '||matterheight from Matter where carid=2"));
            Assert.Equal(new[] { "料尖信息新增失败" }, Click("sysFromOption_Btn_matteradd_Click"));
            Assert.Equal(new[] { "1", "2" }, Db("select carid from Matter order by carid"));
            page.tb_carlength.Text = "13";
            Assert.Equal(new[] { "料尖信息更新成功" }, Click("sysFromOption_Btn_matteredit_Click"));
            Assert.Equal(new[] { "13 2.5 1.5 40 1.1" }, Db("select carlength||' '||carwidth||' '||carheight||' '||yzweight||' '||matterheight from Matter where carid=2"));

            Pick(page.dg_matter, 1, "MatterdataGridViewCellClick");
            Click("sysFromOption_Btn_matterdel_Click");
            Assert.Equal(new[] { "1" }, Db("select carid from Matter"));
            Assert.Equal(1, page.dg_matter.Rows.Count);
        }

        [Fact]
        public void OperatorsAreAddedOnceAndDeleted()
        {
            page.tb_username.Text = "op1";
            page.tb_password.Text = "pw1";
            Assert.Equal(new[] { "新增成功" }, Click("sysFromOption_Btn_UserAdd_Click"));
            Assert.NotEqual("pw1", Db("select password from User where username='op1'").Single());
            Assert.True(new UserManager().Login("op1", "pw1"));
            Assert.Equal(new[] { "op1", "admin" }, Column(page.dg_userinfo, 1));
            Assert.Equal(new[] { "", "" }, Column(page.dg_userinfo, 2));

            string admin = Db("select password from User where username='admin'").Single();
            page.tb_username.Text = "admin";
            Assert.Equal(new[] { "新增失败" }, Click("sysFromOption_Btn_UserAdd_Click"));
            Assert.Equal(new[] { admin }, Db("select password from User where username='admin'"));
            Assert.True(new UserManager().Login("admin", "123456"));

            Pick(page.dg_userinfo, 0, "dgUserCellClick");
            Assert.Equal("op1", page.tb_username.Text);
            Assert.Equal(new[] { "删除成功" }, Click("sysFromOption_Btn_UserDel_Click"));
            Assert.Equal(new[] { "admin" }, Db("select username from User"));
            Assert.Equal(new[] { "admin" }, Column(page.dg_userinfo, 1));
        }

        [Fact]
        public void ButtonSetsAreLoadedPreviewedSavedAndLaidOutByTheMainWindow()
        {
            page.cb_btnType.SelectedValue = "BL";
            Assert.Equal(new[] { "上电", "开始装车", "装车完成", "料尖高度", "料尖比", "预装重量" }, Column(page.dataGridView1, 1));
            Assert.Equal(6, page.panel2.Controls.Count);
            page.cb_btnType.SelectedValue = "FL";
            Assert.Equal(new[] { "上电", "下电", "开始装车", "手动中" }, Column(page.dataGridView1, 1));
            Assert.Equal(new[] { 0, 60, 0, 60 }, page.panel2.Controls.Cast<Control>().Select(c => c.Left).ToArray());

            page.num_rownum.Value = 3;
            Assert.Equal(new[] { 0, 60, 120, 0 }, page.panel2.Controls.Cast<Control>().Select(c => c.Left).ToArray());
            page.dataGridView1.Rows[0].Cells[1].Value = "通电";
            Call(window, "timer1_Tick");
            Assert.Equal(new[] { "通电", "下电", "开始装车", "手动中" }, page.panel2.Controls.Cast<Control>().Select(c => c.Controls[0].Text).ToArray());

            Assert.Equal(new[] { "放料数据更新成功" }, Click("sysFromOption_BtnAddChange_Click"));
            Assert.Equal(new[] { "3 4" }, Db("select distinct btnRowNumber||' '||btnNumber from btnConfig where btnPointType='FL'"));
            FrmShowHostTwo main = null;
            Boxes.Dismiss(() => main = new FrmShowHostTwo());
            using (main)
            {
                Control[] buttons = Private.Field<Panel>(main, "pb_buttoninfo").Controls.Cast<Control>().ToArray();
                Assert.Equal(new[] { "上电", "下电", "开始装车", "手动中" }, buttons.Select(b => b.Text).ToArray());
                Assert.Equal(buttons[0].Top, buttons[2].Top);
                Assert.True(buttons[3].Top > buttons[0].Top);
            }
        }

        // ---- Settings handlers of SysOption and CSBtnSaveInfo: the row a user picks, empty button tables ----

        /// <summary>Runs a statement on RemoteDb.db3, as a second lane or an emptied table would leave it.</summary>
        static void DbRun(string sql)
        {
            new SQLiteDBHelper(Path.Combine(TestDb.Folder, "RemoteDb.db3")).ExecuteNonQuery(sql, null);
        }

        [Fact]
        public void TheLanePickedInTheGridIsTheOneEditedAndDeleted()
        {
            DbRun("insert into StoneParameter (RightTime, stoneName, laneid) values ('5', '碎石', 'LANE02')");
            Private.Field<LaneHelper>(window, "lane").FindLaneInfo(page.dg_stone);
            Assert.Equal(new[] { "LANE02", "LANE01" }, Column(page.dg_stone, 17));

            Pick(page.dg_stone, 1, "dataGridViewCellClick");
            page.tb_RightTime.Text = "7";
            Assert.Equal(new[] { "更新成功" }, Click("sysFromOption_Btnn_StoneEdit"));
            Assert.Equal(new[] { "LANE01 7", "LANE02 5" }, Db("select laneid||' '||RightTime from StoneParameter order by id"));

            Pick(page.dg_stone, 1, "dataGridViewCellClick");
            Assert.Equal(new[] { "删除成功" }, Click("sysFromOption_Btn_StoneDel"));
            Assert.Equal(new[] { "LANE02" }, Db("select laneid from StoneParameter"));
        }

        [Fact]
        public void ThePlcPointPickedInTheGridIsTheOneDeleted()
        {
            string[] ids = Column(page.dg_point, 0);
            Pick(page.dg_point, 1, "dgPointCellClick");
            Click("sysFromOption_Btn_PointDel_Click");
            Assert.Empty(Db("select ID from PlcPoint where ID=" + ids[1]));
            Assert.Equal(new[] { ids[0] }, Db("select ID from PlcPoint where ID=" + ids[0]));
        }

        [Fact]
        public void AButtonTypeWithNoStoredButtonsShowsAnEmptySet()
        {
            DbRun("delete from btnConfig where btnPointType='BL'");
            page.cb_btnType.SelectedValue = "BL";
            Assert.Empty(page.dataGridView1.Rows.Cast<DataGridViewRow>());
            Assert.Empty(page.panel2.Controls.Cast<Control>());

            DbRun("delete from btnConfig where btnPointType='FL'");
            page.cb_btnType.SelectedValue = "FL";
            Assert.Empty(page.dataGridView1.Rows.Cast<DataGridViewRow>());
            Assert.Empty(page.panel2.Controls.Cast<Control>());
        }

        [Fact]
        public void AllButtonsAreSavedIntoAnEmptyButtonTable()
        {
            object buttons = Private.Field<object>(window, "BtnsaveInfo");
            Func<int> maxId = () => (int)buttons.GetType().GetMethod("SelectMaxidBtnInfoByRoadID").Invoke(buttons, null);
            Assert.Equal(10, maxId());
            Assert.Equal("0", page.cb_btnType.SelectedValue);
            Assert.Equal(10, page.dataGridView1.Rows.Count);

            DbRun("delete from btnConfig");
            Assert.Equal(0, maxId());
            Assert.Equal(new[] { "按钮数据新增成功，更新补料数据和放料数据，然后重新启动系统" }, Click("sysFromOption_BtnAddChange_Click"));
            Assert.Equal(new[] { "1 btn0 上电 FL", "10 btn9 预装重量 BL" }, Db("select btnID||' '||btnName||' '||btnText||' '||btnPointType from btnConfig where btnID in (1, 10) order by btnID"));
            Assert.Equal(10, maxId());
        }

        [Fact]
        public void ThePointNameEditorOpensOnThePointTheRowAlreadyHolds()
        {
            DataGridView grid = page.dataGridView1;
            Func<int, ComboBox> edit = row =>
            {
                grid.CurrentCell = grid.Rows[row].Cells[4];
                grid.BeginEdit(true);
                return (ComboBox)grid.EditingControl;
            };
            edit(1).SelectedValue = "Sding";
            Application.DoEvents();
            grid.EndEdit();
            Assert.Equal("DB1.DBX0.4", grid.Rows[1].Cells[5].Value);

            Assert.Equal("手动中", edit(1).Text);
            grid.EndEdit();
            Assert.Equal("手动中", grid.Rows[1].Cells[4].FormattedValue);
        }
    }
}
