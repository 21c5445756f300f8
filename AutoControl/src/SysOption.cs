/*
 * Hosts the system settings screen: a form that wraps one ToolContrlibary.Option panel and routes
 * its tabs' buttons and grid clicks to helper objects for lanes, hardware, PLC points, material
 * tips, interfaces, operators and on-screen button layouts. The constructor builds the form and
 * wires the tab handlers. SysOption_Load then gathers each tab's controls into lists that the
 * helpers read and fill, loads the grids and combo boxes, builds the button-configuration grid and
 * starts a half-second timer. In the button tab, the grid rows and the preview buttons in panel2
 * are rebuilt together whenever the per-row or total count changes. Picking a point fills that
 * row's address, type, action and point-type cells, and the timer copies each row's display text
 * onto its preview button. Saving writes the grid back through CSBtnSaveInfo: every row for type
 * "0", or only the counts for FL and BL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using ToolContrlibary;


namespace AutoControl
{
    /// <summary>
    /// 系统设置窗体
    /// </summary>
    public class SysOption : Form
    {
        /// <summary>
        /// Records the controls' sizes at load and rescales them when the form is resized; used by
        /// SysOption_Load and SysOption_SizeChanged.
        /// </summary>
        private AutoSizeFormClass Asc;
        

        LaneHelper lane;

        /// <summary>
        /// Controls of the first tab page, filled by SysOption_Load and handed to the lane helper
        /// both to read the input fields and to show a clicked row.
        /// </summary>
        List<Control> laneContrl;

        DeviceHelper deviceHelper;
        /// <summary>
        /// Controls of the second tab page, used by the device helper for input, search and
        /// display.
        /// </summary>
        List<Control> deviceContrl;

        /// <summary>
        /// Fills the point-name, data-type, read/write and point-type lists, and resolves a point
        /// name to its text index when buttons are saved.
        /// </summary>
        BasePointHelper basePointHelper;

        PlcPointHelper plcPointHelper;
        /// <summary>
        /// Controls of the third tab page (index 2), read and filled by the PLC point helper.
        /// </summary>
        List<Control> plcControl;

        /// <summary>
        /// Controls of tab page index 3, the test tab; a click in its grid copies the point into
        /// them.
        /// </summary>
        List<Control> plcTestControl;

        Matter mat;
        /// <summary>
        /// Only the text boxes of tab page index 5 are collected here, through the TextBox overload
        /// of TabContolAdd.
        /// </summary>
        List<TextBox> matControl;

        InterfaceHelper ifaceHelper;
        /// <summary>
        /// Controls of tab page index 4, read and filled by the interface helper.
        /// </summary>
        List<Control> interControl;

        /// <summary>
        /// Stored rows of the button set currently shown. The redraw copies row i into grid row i
        /// while i is below its row count. It starts as an empty table, so a redraw before any load
        /// fills every row with defaults.
        /// </summary>
        DataTable dt_btnInfo;
        /// <summary>
        /// Created in SysOption_Load, before the button-type combo is bound, so the combo's change
        /// handler finds it set.
        /// </summary>
        CSBtnSaveInfo BtnsaveInfo;

        /// <summary>
        /// Supplied by the caller; the test tab's Write and Read go through its _Plc member.
        /// </summary>
        CSlane lan; //PLC对象
        UserManager uMgr;
        /// <summary>
        /// Controls of tab page index 7, filled from the user grid on a click.
        /// </summary>
        List<Control> userList;

        private ToolContrlibary.Option sysFromOption;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Ticks every 500 ms once Load has started it, keeping the preview buttons' text in step
        /// with the grid.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Grid column whose text the timer copies to the preview buttons; 1 is the 按钮显示 column.
        /// </summary>
        int columIndex = 1;

        public SysOption(CSlane cslan)
        {
            // InitializeComponent has to run first, because InitTabPageEvent subscribes to
            // controls inside sysFromOption, which it creates. The helpers and lists can be
            // created after the wiring, since the handlers read the fields only when an event
            // fires.
            InitializeComponent();
            Asc = new AutoSizeFormClass();
            InitTabPageEvent();
            lane = new LaneHelper();
            laneContrl = new List<Control>();

            deviceHelper = new DeviceHelper();
            deviceContrl = new List<Control>();

            basePointHelper = new BasePointHelper();

            plcPointHelper = new PlcPointHelper();
            plcControl = new List<Control>();

            plcTestControl = new List<Control>();

            mat = new Matter();
            matControl = new List<TextBox>();

            ifaceHelper = new InterfaceHelper();
            interControl = new List<Control>();

            lan = cslan;
            uMgr = new UserManager();
            userList = new List<Control>();
            dt_btnInfo = new DataTable();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitBtnGridView()
        {

            // Nine columns are added in a fixed order, and later code addresses them by position:
            // 0 name, 1 display text, 2 and 3 image paths, 4 point, 5 address, 6 data type, 7
            // action, 8 point type. The names backImage, backImageDown and PointName are matched
            // by the click handler and by the redraw.
            var column1 = new DataGridViewTextBoxColumn();
            column1.HeaderText = "按钮名称";
            this.sysFromOption.dataGridView1.Columns.Add(column1);
            var column2 = new DataGridViewTextBoxColumn();
            column2.HeaderText = "按钮显示";
            this.sysFromOption.dataGridView1.Columns.Add(column2);
            var column3 = new DataGridViewButtonColumn();
            column3.HeaderText = "按钮背景";
            column3.Name = "backImage";
            this.sysFromOption.dataGridView1.Columns.Add(column3);
            var column4 = new DataGridViewButtonColumn();
            column4.HeaderText = "按下背景";
            column4.Name = "backImageDown";
            this.sysFromOption.dataGridView1.Columns.Add(column4);
            var column5 = new DataGridViewComboBoxColumn();
            column5.HeaderText = "点位名称";
            column5.Width = 80;
            column5.Name = "PointName";
            this.sysFromOption.dataGridView1.Columns.Add(column5);
            // The PointName combo's items come from the base point data, so it offers the same
            // names as the point tabs.
            basePointHelper.LoadBasePointData(column5);
            var column6 = new DataGridViewTextBoxColumn();
            column6.HeaderText = "点位地址";
            this.sysFromOption.dataGridView1.Columns.Add(column6);
            var column7 = new DataGridViewTextBoxColumn();
            column7.HeaderText = "数据类型";
            this.sysFromOption.dataGridView1.Columns.Add(column7);
            var column8 = new DataGridViewTextBoxColumn();
            column8.HeaderText = "执行动作";
            this.sysFromOption.dataGridView1.Columns.Add(column8);
            var column9 = new DataGridViewTextBoxColumn();
            column9.HeaderText = "点位类型";
            this.sysFromOption.dataGridView1.Columns.Add(column9);
        }
        private void InitTabPageEvent()
        {
            sysFromOption.Name = "sysoption";
            #region 泊位设置====================================
            // Each region below connects one tab's buttons and grid clicks to the handlers in this
            // class.
            sysFromOption.btn_addstone.Click += new EventHandler(this.sysFromOption_Btn_StoneAdd);
            sysFromOption.btn_delstone.Click += new EventHandler(this.sysFromOption_Btn_StoneDel);
            sysFromOption.btn_editstone.Click += new EventHandler(this.sysFromOption_Btnn_StoneEdit);

            sysFromOption.btn_findhardware.Click += new EventHandler(this.sysFromOption_Btn_findHardWareClick);
            sysFromOption.btn_addhardware.Click += new EventHandler(this.sysFromOption_Btn_btnHardWareClick);
            sysFromOption.btn_delhardware.Click += new EventHandler(this.sysFromOption_Btn_btnDelHardwareClick);
            sysFromOption.btn_addhardwarePro.Click += new EventHandler(this.sysFromOption_Btn_AddHardwareProClick);
            sysFromOption.btn_delhardwarePro.Click += new EventHandler(this.sysFromOption_Btn_DelHardwareProClick);
            sysFromOption.dg_stone.CellClick += new DataGridViewCellEventHandler(this.dataGridViewCellClick);
            sysFromOption.dg_hardware.CellClick += new DataGridViewCellEventHandler(this.devicesGridViewCellClick);
            #endregion
            #region 料尖定位====================================
            sysFromOption.btn_matteradd.Click += new EventHandler(this.sysFromOption_Btn_matteradd_Click);
            sysFromOption.btn_Matterfind.Click += new EventHandler(this.sysFromOption_Btn_matterfind_Click);
            sysFromOption.btn_matterdel.Click += new EventHandler(this.sysFromOption_Btn_matterdel_Click);
            sysFromOption.btn_matteredit.Click += new EventHandler(this.sysFromOption_Btn_matteredit_Click);
            sysFromOption.dg_matter.CellClick += new DataGridViewCellEventHandler(this.MatterdataGridViewCellClick);
            #endregion
            #region 接口管理====================================
            sysFromOption.btn_addinterface.Click += new EventHandler(this.sysFromOption_btnInterfaceClick);
            sysFromOption.btn_findInterface.Click += new EventHandler(this.sysFromOption_btnFindInterfaceClick);
            sysFromOption.btn_delinterface.Click += new EventHandler(this.sysFromoption_btnDelInterfaceClick);
            sysFromOption.btn_editinterface.Click += new EventHandler(this.sysFromOption_btnEditInterfaceClick);
            sysFromOption.dg_interface.CellClick += new DataGridViewCellEventHandler(this.interFacedataGridViewCellClick);
            #endregion
            #region 点位设定===================================
            sysFromOption.btn_Pointfind.Click += new EventHandler(this.sysFromOption_Btn_PointFind_Click);
            sysFromOption.btn_Pointadd.Click += new EventHandler(this.sysFromOption_Btn_PointAdd_Click);
            sysFromOption.btn_Pointdel.Click += new EventHandler(this.sysFromOption_Btn_PointDel_Click);
            sysFromOption.dg_point.CellClick += new DataGridViewCellEventHandler(this.dgPointCellClick);
            #endregion
            #region 按钮配置==================================
            // 按钮添加事件
            sysFromOption.num_rownum.ValueChanged += new EventHandler(this.sysFromOption_Btn_RowValueChange_Click);
            // Both numeric boxes share one handler, so changing either the per-row count or the
            // total rebuilds the grid rows and the preview buttons.
            sysFromOption.num_btnNum.ValueChanged += new EventHandler(this.sysFromOption_Btn_RowValueChange_Click);
            sysFromOption.btn_addBtn.Click += new EventHandler(this.sysFromOption_BtnAddChange_Click);
            sysFromOption.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.sysFromOption_BtnGridview_Click);
            sysFromOption.cb_btnType.SelectedIndexChanged += new EventHandler(this.sysFromOption_CbIndex_Click);
            // EditingControlShowing 事件处理相关的委托变量
            sysFromOption.dataGridView1.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(this.sysFromOption_EditingControlShowing);
            sysFromOption.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.sysFromOption_EditingControlShowing);
            sysFromOption.Dock = DockStyle.Fill;
            #endregion
            #region 测试管理=========================================================
            sysFromOption.btn_Write.Click += new EventHandler(this.sysFromOption_Btn_PointWrite_Click);
            sysFromOption.btn_Read.Click += new EventHandler(this.sysFromOption_Btn_PointRead_Click);
            sysFromOption.dg_testDgrid.CellClick += new DataGridViewCellEventHandler(this.dgTestPointCellClick);
            #endregion
            #region 操作员管理==================================
            sysFromOption.btn_adduser.Click += new EventHandler(this.sysFromOption_Btn_UserAdd_Click);
            sysFromOption.btn_deluser.Click += new EventHandler(this.sysFromOption_Btn_UserDel_Click);
            sysFromOption.dg_userinfo.CellClick += new DataGridViewCellEventHandler(this.dgUserCellClick);

            sysFromOption.Dock = DockStyle.Fill;
            #endregion
        }

        /// <summary>
        /// 选择回路改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_CbIndex_Click(object sender, EventArgs e)
        {
            // The switch is on the bound value of the point-type list. FL and BL load their own
            // saved set and lock the button count, because that count then comes from the store.
            var cmbo = (ComboBox)sender;
            switch (cmbo.SelectedValue.ToString())
            {
                case "FL":
                    LoadFLBtnInfo();
                    sysFromOption.num_btnNum.Enabled = false;
                    break;

                case "BL":
                    LoadBLBtnInfo();
                    sysFromOption.num_btnNum.Enabled = false;
                    break;

                case "0":
                    // isload is set only at the end of SysOption_Load, so binding this list during
                    // Load does not reload the general set here.
                    if (isload == true)
                    {
                        LoadBtnInfo();
                        sysFromOption.num_btnNum.Enabled = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 用户信息更新到UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgUserCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;
            // Fills the operator controls from the clicked row.
            uMgr.UserInfoToUi(grd, userList, e.RowIndex);
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_UserAdd_Click(object sender, EventArgs e)
        {
            // On success the user grid is queried again with an empty filter, so the new user
            // appears.
            if (uMgr.InserUser(sysFromOption.tb_username.Text, sysFromOption.tb_password.Text))
            {
                uMgr.FindUser("", sysFromOption.dg_userinfo);
                MessageBox.Show("新增成功", "通知", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("新增失败", "通知", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_UserDel_Click(object sender, EventArgs e)
        {
            // The user to delete is taken from the name text box, not from the selected grid row.
            if (uMgr.DelUser(sysFromOption.tb_username.Text))
            {
                uMgr.FindUser("", sysFromOption.dg_userinfo);
                MessageBox.Show("删除成功", "通知", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("删除失败", "通知", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 测试界面的写入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_PointWrite_Click(object sender, EventArgs e)
        {
            // Any exception, including a null selection in one of the combos, is swallowed and
            // nothing is shown.
            try
            {
                string pointName = sysFromOption.cb_testPointName.SelectedValue.ToString();
                // The data-type code is 0 by default, 1 for "boolea" and 2 for "dfloat"; for
                // example, a "dfloat" selection sends 2.
                int type = 0;
                string pointtype = sysFromOption.cb_pointtype.SelectedValue.ToString();
                if (sysFromOption.cb_testDataSpec.SelectedValue.Equals("boolea"))
                {
                    type = 1;
                }
                if (sysFromOption.cb_testDataSpec.SelectedValue.Equals("dfloat"))
                {
                    type = 2;
                }
                string val = sysFromOption.tb_testPointValue.Text;
                // The write is addressed by the selected point name, not by the address box.
                lan._Plc.Write(pointName, type, val);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_PointRead_Click(object sender, EventArgs e)
        {
            try
            {
                // The read uses the address typed in the test tab and passes 1 as the type; the
                // result replaces the value box.
                sysFromOption.tb_testPointValue.Text = lan._Plc.Read(sysFromOption.tb_testPointaddress.Text, 1);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 单击datagridview 更新到UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgTestPointCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;
            // Copies the clicked point's fields into the test tab's controls.
            plcPointHelper.PointToTestPointUi(grd, plcTestControl, e.RowIndex);

        }

        /// <summary>
        /// 添加组合框列comboboxcolum的选中项改变事件
        /// </summary>
        private void sysFromOption_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only combo-box editors get the handler, and only while a cell is current.
            if (sysFromOption.dataGridView1.CurrentCell != null && e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
            {
                var editer = e.Control as ComboBox;
                // An editor whose Tag is set is left as it is.
                if (editer.Tag == null)
                {
                    // The grid reuses the same editing control for each edit, so removing before
                    // adding keeps exactly one subscription.
                    editer.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
                    editer.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
                    // An editor that opens with no point selected starts at the first, blank entry;
                    // a point the cell already holds stays selected.
                    if (editer.SelectedIndex < 0)
                        editer.SelectedIndex = 0;
                    // DropDown style lets the user type into the cell's combo as well as pick from
                    // it.
                    editer.DropDownStyle = ComboBoxStyle.DropDown;
                }
            }
        }

        /// <summary>
        /// 组合框列comboboxcolum的选中项改变事件
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (DataGridViewComboBoxEditingControl)sender;
            // BeginInvoke queues the work until the current event has returned, so the editor
            // finishes its selection change before the row is filled.
            this.BeginInvoke(new Action(() =>
            {
                var pointName = comboBox.SelectedValue.ToString();
                var pointNameText = comboBox.Text.ToString();
                // An entry whose text is a single space is skipped and leaves the row unchanged.
                if (pointNameText != " ")
                {
                    // Only the first row of the lookup result is used; a point with no PLC point
                    // record leaves the row as it is.
                    var dt = plcPointHelper.FindPoint(pointName);
                    if (dt.Rows.Count == 0) return;
                    var address = dt.Rows[0]["点位地址"].ToString();
                    var spec = dt.Rows[0]["数据类型"].ToString();
                    var read = dt.Rows[0]["只读"].ToString();
                    var write = dt.Rows[0]["写入"].ToString();
                    var pointtype = dt.Rows[0]["点位类型"].ToString();

                    // Target cells are found by offset from the current column. With PointName at
                    // column 4, the offsets land on 5 address, 6 data type, 7 action and 8 point
                    // type.
                    int myCRId = sysFromOption.dataGridView1.CurrentRow.Index;
                    int myColumnId = sysFromOption.dataGridView1.CurrentCell.ColumnIndex;

                    sysFromOption.dataGridView1.Rows[myCRId].Cells[myColumnId + 1].Value = address;
                    sysFromOption.dataGridView1.Rows[myCRId].Cells[myColumnId + 2].Value = spec;
                    // The action becomes 0 for a read-only point and 1 for a writable one. When
                    // both flags are "1", the write check runs last and leaves 1.
                    if (read.Equals("1"))
                    {
                        sysFromOption.dataGridView1.Rows[myCRId].Cells[myColumnId + 3].Value = 0;
                    }
                    if (write.Equals("1"))
                    {
                        sysFromOption.dataGridView1.Rows[myCRId].Cells[myColumnId + 3].Value = 1;
                    }
                    // Only FL and BL are copied; any other point type leaves the cell's previous
                    // value.
                    if (pointtype.Equals("FL"))
                    {
                        sysFromOption.dataGridView1.Rows[myCRId].Cells[myColumnId + 4].Value = "FL";
                    }
                    if (pointtype.Equals("BL"))
                    {
                        sysFromOption.dataGridView1.Rows[myCRId].Cells[myColumnId + 4].Value = "BL";
                    }
                }
            }));
        }

        /// <summary>
        /// 按钮配置Gridview点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_BtnGridview_Click(object sender, DataGridViewCellEventArgs e)
        {

            //行列索引超出范围则取消点击操作  
            if (e.RowIndex < 0 || e.ColumnIndex <= 0)
                return;
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            if (columnIndex > 0)
            {

                // The clicked column's Name selects the action, so only the named columns from
                // InitBtnGridView do anything.
                DataGridViewColumn datacolumn = sysFromOption.dataGridView1.Columns[e.ColumnIndex];

                string state = datacolumn.Name;
                switch (datacolumn.Name)
                {
                    // Both image columns open the dialog in the img folder beside the running
                    // assembly and store the chosen file's full path. Cancelling leaves the cell
                    // as it was.
                    case "backImage":
                        openFileDialog1.ShowHelp = false;
                        openFileDialog1.InitialDirectory = Path.Combine(Path.GetDirectoryName(path.Location), "img");
                        openFileDialog1.Title = "选择图片";
                        openFileDialog1.FileName = "";
                        openFileDialog1.Multiselect = false;
                        openFileDialog1.Filter = "PNG图片|*.png|JPG图片|*.jpg|GIF图片|*.gif";
                        if (openFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            sysFromOption.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Path.GetFullPath(openFileDialog1.FileName);
                        }
                        break;
                    case "backImageDown":
                        openFileDialog1.ShowHelp = false;
                        openFileDialog1.InitialDirectory = Path.Combine(Path.GetDirectoryName(path.Location), "img");
                        openFileDialog1.Title = "选择图片";
                        openFileDialog1.FileName = "";
                        openFileDialog1.Multiselect = false;
                        openFileDialog1.Filter = "PNG图片|*.png|JPG图片|*.jpg|GIF图片|*.gif";
                        if (openFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            sysFromOption.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Path.GetFullPath(openFileDialog1.FileName);
                        }
                        break;
                    case "PointName":
                        break;
                    default:
                        break;
                }
            }
        }

        /// 添加或更改按钮
        /// CS：1.首先删除回路下的所有按钮信息   BL，FL，0
        /// CS: 2.然后添加更新按钮信息
        /// 界面控件配置：1. 用户选择行列数，配置好属性
        ///               2. 用户配置好FL，BL的每个按钮信息
        ///               3. 然后添加按钮，更新按钮配置信息
        private void sysFromOption_BtnAddChange_Click(object sender, EventArgs e)
        {
            // Type "0" rewrites every button record. The old records are deleted first, then each
            // grid row is inserted again with btnId set to its 1-based row position. The rows are
            // inserted into an empty table as well; a failed delete throws before any insert.
            if (sysFromOption.cb_btnType.SelectedValue.ToString().Equals("0"))
            {
                int count = BtnsaveInfo.deleteBtnInfoByRoadID();

                if (count >= 0)
                {
                    for (int i = 0; i < sysFromOption.dataGridView1.Rows.Count; i++)
                    {
                        // An exception on one row is reported like a failed row, and the
                        // remaining rows are still saved.
                        try
                        {
                            BtnInfo btninfo = new BtnInfo();
                            btninfo.btnId = (i + 1).ToString();
                            // Empty cells are saved as null through the ?. operator.
                            btninfo.btnName = sysFromOption.dataGridView1.Rows[i].Cells[0].Value?.ToString();
                            btninfo.btnText = sysFromOption.dataGridView1.Rows[i].Cells[1].Value?.ToString();
                            btninfo.btnBackImage = sysFromOption.dataGridView1.Rows[i].Cells[2].Value?.ToString();
                            btninfo.btnBackImageDown = sysFromOption.dataGridView1.Rows[i].Cells[3].Value?.ToString();
                            // FormattedValue is used because the redraw puts a stored point into
                            // the cell's Style.NullValue, not its Value. FormattedValue returns
                            // that NullValue while the user has not picked a point, so an
                            // untouched row keeps its stored point.
                            var pointname = sysFromOption.dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();
                            btninfo.btnPoint = pointname;
                            // The text index is looked up from the point name, so a name absent
                            // from the base points gives whatever LoadBasePointTextIndex returns
                            // for it.
                            btninfo.btnTextIndex = basePointHelper.LoadBasePointTextIndex(pointname);
                            btninfo.btnPointaddress = sysFromOption.dataGridView1.Rows[i].Cells[5].Value?.ToString();
                            btninfo.BtnPointspec = sysFromOption.dataGridView1.Rows[i].Cells[6].Value?.ToString();
                            btninfo.BtnPointdz = sysFromOption.dataGridView1.Rows[i].Cells[7].Value?.ToString();
                            btninfo.BtnPointType = sysFromOption.dataGridView1.Rows[i].Cells[8].Value?.ToString();
                            bool result = BtnsaveInfo.SaveInfoByBtnInfo(btninfo);
                            // Success is reported once, after the last row; a failing row is
                            // reported as it happens.
                            if (result && i == sysFromOption.dataGridView1.Rows.Count - 1)
                            {
                                MessageBox.Show("按钮数据新增成功，更新补料数据和放料数据，然后重新启动系统");
                            }
                            else if (result == false)
                            {
                                MessageBox.Show("按钮数据第" + i.ToString() + "行新增失败，请重新新增");
                            }
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("按钮数据第" + i.ToString() + "行新增失败，请重新新增");
                        }

                    }
                }
            }
            // For FL and BL only the per-row count and the total for that type are updated. No
            // message appears when no record changed.
            if (sysFromOption.cb_btnType.SelectedValue.ToString().Equals("FL"))
            {
                int count = BtnsaveInfo.UpdateCountBtnInfoByRoadID("FL", sysFromOption.num_rownum.Value.ToString(), sysFromOption.num_btnNum.Value.ToString());
                if (count > 0)
                {
                    MessageBox.Show("放料数据更新成功", "通知", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }

            }
            if (sysFromOption.cb_btnType.SelectedValue.ToString().Equals("BL"))
            {
                int count = BtnsaveInfo.UpdateCountBtnInfoByRoadID("BL", sysFromOption.num_rownum.Value.ToString(), sysFromOption.num_btnNum.Value.ToString());

                if (count > 0)
                {
                    MessageBox.Show("补料数据更新成功", "通知", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            }
        }

        /// <summary>
        /// 绘制按钮：绘制按钮后要重新创建按钮插入Gridview中，修改Gridview还不会影响按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_RowValueChange_Click(object sender, EventArgs e)
        {
            // Grid rows and preview buttons are cleared and rebuilt together, num_btnNum of each.
            if (sysFromOption.num_rownum.Value > 0)
            {
                sysFromOption.panel2.Controls.Clear();
                sysFromOption.dataGridView1.Rows.Clear();
                for (int i = 0; i < sysFromOption.num_btnNum.Value; i++)
                {
                    BoolButton btn = new BoolButton();
                    btn.Name = "btn" + i.ToString();
                    btn.Text = "test" + i.ToString();
                    btn.Size = new Size(60, 40);
                    var columnnum = sysFromOption.num_csnum.Value.ToString();
                    var rownum = sysFromOption.num_rownum.Value.ToString();
                    // num_rownum is the number of buttons per row: button i goes to column i % n
                    // and row i / n of a 60×40 pixel layout. For example, with n = 3, button 4
                    // sits at x 60, y 40.
                    btn.Location = new System.Drawing.Point(60 * (i % Int32.Parse(rownum)), 40 * (i / Int32.Parse(rownum)));
                    var newRow = new DataGridViewRow();
                    int index = sysFromOption.dataGridView1.Rows.Add(newRow);

                    // Rows past the stored data get default names btnN and testN. The name cell is
                    // read-only in both cases.
                    if (i < dt_btnInfo.Rows.Count)
                    {
                        sysFromOption.dataGridView1.Rows[index].Cells[0].Value = dt_btnInfo.Rows[i]["btnName"].ToString();
                        sysFromOption.dataGridView1.Rows[index].Cells[0].ReadOnly = true;
                        sysFromOption.dataGridView1.Rows[index].Cells[1].Value = dt_btnInfo.Rows[i]["btnText"].ToString();
                        sysFromOption.dataGridView1.Rows[index].Cells[2].Value = dt_btnInfo.Rows[i]["btnBackImage"]?.ToString();
                        sysFromOption.dataGridView1.Rows[index].Cells[3].Value = dt_btnInfo.Rows[i]["btnBackImageDown"]?.ToString();

                        DataGridViewComboBoxCell combox1 = (DataGridViewComboBoxCell)sysFromOption.dataGridView1.Rows[index].Cells["PointName"];
                        // The stored point is shown through NullValue rather than set as Value, so
                        // the cell displays it even if it is not an item of the combo list; the
                        // save reads it back through FormattedValue.
                        combox1.Style.NullValue = dt_btnInfo.Rows[i]["btnPoint"]?.ToString();

                        sysFromOption.dataGridView1.Rows[index].Cells[5].Value = dt_btnInfo.Rows[i]["btnPointaddress"]?.ToString();
                        sysFromOption.dataGridView1.Rows[index].Cells[6].Value = dt_btnInfo.Rows[i]["btnPointSpec"]?.ToString();
                        sysFromOption.dataGridView1.Rows[index].Cells[7].Value = dt_btnInfo.Rows[i]["btnPointdz"]?.ToString();
                        var btnPointType = dt_btnInfo.Rows[i]["btnPointType"]?.ToString();
                        sysFromOption.dataGridView1.Rows[index].Cells[8].Value = dt_btnInfo.Rows[i]["btnPointType"]?.ToString();
                    }
                    else
                    {
                        sysFromOption.dataGridView1.Rows[index].Cells[0].Value = btn.Name;
                        sysFromOption.dataGridView1.Rows[index].Cells[0].ReadOnly = true;
                        sysFromOption.dataGridView1.Rows[index].Cells[1].Value = btn.Text;
                        sysFromOption.dataGridView1.Rows[index].Cells[2].Value = "";
                        sysFromOption.dataGridView1.Rows[index].Cells[3].Value = "";
                        sysFromOption.dataGridView1.Rows[index].Cells[4].Value = "";
                        sysFromOption.dataGridView1.Rows[index].Cells[5].Value = "";
                        sysFromOption.dataGridView1.Rows[index].Cells[6].Value = "";
                        sysFromOption.dataGridView1.Rows[index].Cells[7].Value = "";
                        sysFromOption.dataGridView1.Rows[index].Cells[8].Value = "";
                    }
                    // Buttons are added to panel2 in the same order as the grid rows, which lets
                    // the timer match row i to button i.
                    sysFromOption.panel2.Controls.Add(btn);
                }
            }
            else
            {
                 // A per-row count of zero leaves no rows and no buttons.
                 sysFromOption.panel2.Controls.Clear();
                 sysFromOption.dataGridView1.Rows.Clear();
            }
        }

        /// <summary>
        /// 修改按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_RowNumChange_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 泊位添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_StoneAdd(object sender, EventArgs e)
        {
            // GetLaneInfo reads the lane controls into the helper and returns false when they are
            // not acceptable; in that case nothing is added.
            if (this.lane.GetLaneInfo(this.laneContrl))
            {
                this.lane.AddlaneInfo();
                lane.FindLaneInfo(sysFromOption.dg_stone);
            }
        }

        /// <summary>
        /// 泊位删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_StoneDel(object sender, EventArgs e)
        {
            // The record removed is keyed by the first cell of the selected row.
            lane.Dellane(sysFromOption.dg_stone.SelectedRows[0].Cells[0].Value.ToString());
            lane.FindLaneInfo(sysFromOption.dg_stone);
        }

        /// <summary>
        /// 泊位更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btnn_StoneEdit(object sender, EventArgs e)
        {
            if (lane.GetLaneInfo(this.laneContrl))
            {
                // The record updated is keyed by the first cell of the selected row.
                // A failed update has shown its own message.
                bool edited = lane.EditLane(sysFromOption.dg_stone.SelectedRows[0].Cells[0].Value.ToString());
                lane.FindLaneInfo(sysFromOption.dg_stone);
                if (edited) MessageBox.Show("更新成功");
            }
            else
            {
                MessageBox.Show("更新失败");
            }
        }

        /// <summary>
        /// 泊位界面
        /// 单击datagridview 更新到UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;
            // Copies the clicked lane row into the lane controls.
            lane.LaneToUi(grd, laneContrl, e.RowIndex);
        }

        /// <summary>
        /// 硬件信息更新到UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void devicesGridViewCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;
            // Fills the device controls from the clicked row, and also the property and option
            // grids for that device.
            deviceHelper.DeviceToUi(grd, deviceContrl, e.RowIndex, sysFromOption.dg_hardwareProp, sysFromOption.dg_hardWareOption);
        }

        /// <summary>
        /// 硬件信息查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_findHardWareClick(object sender, EventArgs e)
        {
            // This search passes the device controls, unlike the refreshes after add and delete.
            deviceHelper.FindDevices(sysFromOption.dg_hardware, deviceContrl);
        }

        /// <summary>
        /// 硬件信息添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_btnHardWareClick(object sender, EventArgs e)
        {
            // The device is added only when CheckDevices accepts the controls; otherwise a warning
            // is shown.
            if (!deviceHelper.CheckDevices(deviceContrl))
            {
                MessageBox.Show("点位相关信息必须填写!", "消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                deviceHelper.AddDevices("1");
                deviceHelper.FindDevices(sysFromOption.dg_hardware);
            }
        }

        /// <summary>
        /// 删除硬件信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_btnDelHardwareClick(object sender, EventArgs e)
        {
            // The device is keyed by the first cell of the selected row, so a row has to be
            // selected.
            deviceHelper.DelDevices(sysFromOption.dg_hardware.SelectedRows[0].Cells[0].Value.ToString());
            deviceHelper.FindDevices(sysFromOption.dg_hardware);
        }

        /// <summary>
        /// 添加IP或者硬件选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_AddHardwareProClick(object sender, EventArgs e)
        {
            // Adds an IP or hardware option using the device grid and both property grids.
            deviceHelper.AddDevicesPro(sysFromOption.dg_hardwareProp, sysFromOption.dg_hardWareOption, sysFromOption.dg_hardware);
        }

        /// <summary>
        /// 删除Ip或者硬件选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_DelHardwareProClick(object sender, EventArgs e)
        {
            // Removes an IP or hardware option using the device grid and both property grids.
            deviceHelper.DelDevicesPro(sysFromOption.dg_hardware, sysFromOption.dg_hardwareProp, sysFromOption.dg_hardWareOption);
        }

        /// <summary>
        /// 更新到UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MatterdataGridViewCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;
            // Copies the clicked row into the material-tip text boxes.
            mat.MatterTextBox(grd, matControl, e.RowIndex);
        }

        /// <summary>
        /// 料尖定位添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_matteradd_Click(object sender, EventArgs e)
        {
            // The insert happens only when CheckMatter accepts the text boxes; otherwise a failure
            // message is shown.
            if (this.mat.CheckMatter(this.mat, this.matControl))
            {
                this.mat.InsertMatter(this.mat, 1);
                this.mat.FindMatter(sysFromOption.dg_matter);
            }
            else
            {
                MessageBox.Show("料尖信息新增失败");
            }
        }

        /// <summary>
        /// 查询料尖信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_matterfind_Click(object sender, EventArgs e)
        {
            // CheckMatter runs before the search, and its result is not tested, so the search
            // proceeds either way.
            this.mat.CheckMatter(this.mat, this.matControl);
            this.mat.FindMatter(this.mat, sysFromOption.dg_matter);
        }

        /// <summary>
        /// 删除料尖信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_matterdel_Click(object sender, EventArgs e)
        {
            this.mat.CheckMatter(this.mat, this.matControl);
            // The record id is parsed as an integer from the first cell of the selected row.
            this.mat.DelMatter(Int32.Parse(sysFromOption.dg_matter.SelectedRows[0].Cells[0].Value.ToString()));
            this.mat.FindMatter(sysFromOption.dg_matter);
        }

        /// <summary>
        /// 修改料尖信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_matteredit_Click(object sender, EventArgs e)
        {
            if (this.mat.CheckMatter(this.mat, this.matControl))
            {
                // The update is keyed by the selected row's first cell and runs only when
                // CheckMatter accepts the input.
                this.mat.UpdateMatter(Int32.Parse(sysFromOption.dg_matter.SelectedRows[0].Cells[0].Value.ToString()));
                this.mat.FindMatter(sysFromOption.dg_matter);
                MessageBox.Show("料尖信息更新成功");
            }
            else
            {
                MessageBox.Show("料尖信息更新失败");
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_btnInterfaceClick(object sender, EventArgs e)
        {
            // The interface is inserted only when CheckInterface accepts the controls.
            if (!this.ifaceHelper.CheckInterface(this.interControl))
            {
                MessageBox.Show("相关信息必须填写!", "消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                ifaceHelper.InsertInterface(ifaceHelper);
                ifaceHelper.FindInterface(sysFromOption.dg_interface);
            }

        }

        /// <summary>
        /// 接口查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_btnFindInterfaceClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 删除接口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromoption_btnDelInterfaceClick(object sender, EventArgs e)
        {
            // The id comes from the selected row's first cell, parsed as an integer.
            this.ifaceHelper.DelInterface(Int32.Parse(sysFromOption.dg_interface.SelectedRows[0].Cells[0].Value.ToString()));
            this.ifaceHelper.FindInterface(sysFromOption.dg_interface);
        }

        /// <summary>
        /// 更新接口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_btnEditInterfaceClick(object sender, EventArgs e)
        {
            if (!this.ifaceHelper.CheckInterface(this.interControl))
            {
                MessageBox.Show("相关信息必须填写!", "消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The update is keyed by the selected row's id, and the grid is queried again
                // before the message.
                this.ifaceHelper.UpdateInterface(Int32.Parse(sysFromOption.dg_interface.SelectedRows[0].Cells[0].Value.ToString()));
                this.ifaceHelper.FindInterface(sysFromOption.dg_interface);
                MessageBox.Show("更新成功", "消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 更新到UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void interFacedataGridViewCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;
            // Copies the clicked interface row into the interface controls.
            this.ifaceHelper.interfaceToUi(grd, this.interControl, e.RowIndex);
        }

        #region 控制点位配置
        /// <summary>
        /// 点位配置Gridview点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPointCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;
            // Copies the clicked point row into the point controls.
            this.plcPointHelper.PointToUi(grd, plcControl, e.RowIndex);
        }

        /// <summary>
        /// 查询点位信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_PointFind_Click(object sender, EventArgs e)
        {
            // The search uses the values in the point controls.
            plcPointHelper.FindPoint(plcControl, sysFromOption.dg_point);
        }

        /// <summary>
        /// 添加点位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_PointAdd_Click(object sender, EventArgs e)
        {
            if (!plcPointHelper.CheckPoint(plcControl))
            {
                MessageBox.Show("点位相关信息必须填写!", "消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                plcPointHelper.InsertPoint("1");
                plcPointHelper.FindPoint(sysFromOption.dg_point);
            }
        }

        /// <summary>
        /// 删除点位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysFromOption_Btn_PointDel_Click(object sender, EventArgs e)
        {
            // A row whose first cell is null is skipped, so no parse is attempted.
            if (sysFromOption.dg_point.SelectedRows[0].Cells[0].Value != null)
            {
                // The grid is refreshed only when DelPoint reports success.
                if (plcPointHelper.DelPoint(Int32.Parse(sysFromOption.dg_point.SelectedRows[0].Cells[0].Value.ToString())))
                {
                    plcPointHelper.FindPoint(sysFromOption.dg_point);
                }
            }
        }
        #endregion

        private void SysOption_Load(object sender, EventArgs e)
        {
            // Initial sizes are recorded before the grids are filled; controlAutoSize rescales
            // afterwards.
            this.Asc.ControllInitializeSize(this);
            this.BtnsaveInfo = new CSBtnSaveInfo();
            this.TopMost = true;
            #region 数据查询====================================
            // Tab page indices are fixed here: 0 lanes, 1 devices, 2 PLC points, 3 tests, 4
            // interfaces, 5 material tips, 7 operators. Page 6 is not collected.
            TabContolAdd(sysFromOption.tc_Stone.TabPages[0], laneContrl);
            TabContolAdd(sysFromOption.tc_Stone.TabPages[1], deviceContrl);
            TabContolAdd(sysFromOption.tc_Stone.TabPages[2], plcControl);
            TabContolAdd(sysFromOption.tc_Stone.TabPages[4], interControl);
            TabContolAdd(sysFromOption.tc_Stone.TabPages[5], matControl);
            TabContolAdd(sysFromOption.tc_Stone.TabPages[3], plcTestControl);
            TabContolAdd(sysFromOption.tc_Stone.TabPages[7], userList);
            lane.FindLaneInfo(sysFromOption.dg_stone);
            Commfun.initGridView(sysFromOption.dg_stone);
            deviceHelper.LoadHardWareData(sysFromOption.cb_devices);
            deviceHelper.FindDevices(sysFromOption.dg_hardware);
            Commfun.initGridView(sysFromOption.dg_hardware);
            // The same loaders fill both the point tab and the test tab, so the two offer the same
            // choices.
            basePointHelper.LoadBasePointData(sysFromOption.cb_pointName);
            basePointHelper.LoadBasePointData(sysFromOption.cb_testPointName);
            basePointHelper.LoadPointPro(sysFromOption.cb_pointSpec);
            basePointHelper.LoadPointPro(sysFromOption.cb_testDataSpec);
            basePointHelper.LoadPointReadWrite(sysFromOption.cb_pointPro);
            basePointHelper.LoadPointReadWrite(sysFromOption.cb_testPointSpec);
            basePointHelper.LoadPointType(sysFromOption.cb_pointtype);
            basePointHelper.LoadPointType(sysFromOption.cb_testPointtype);
            // Binding this list can raise its SelectedIndexChanged; that is why BtnsaveInfo is
            // created first and the "0" case waits for isload.
            basePointHelper.LoadPointType(sysFromOption.cb_btnType);
            this.plcPointHelper.FindPoint(sysFromOption.dg_testDgrid);
            this.plcPointHelper.FindPoint(sysFromOption.dg_point);
            Commfun.initGridView(sysFromOption.dg_point);
            Commfun.initGridView(sysFromOption.dg_testDgrid);
            this.mat.FindMatter(sysFromOption.dg_matter);
            Commfun.initGridView(sysFromOption.dg_matter);
            this.ifaceHelper.LoadInterFaceData(sysFromOption.cb_interfaceType);
            this.ifaceHelper.FindInterface(sysFromOption.dg_interface);
            Commfun.initGridView(sysFromOption.dg_interface);
            uMgr.FindUser("", sysFromOption.dg_userinfo);

            // Rescales once all data is in place.
            this.Asc.controlAutoSize(this);
            #endregion
            // The columns have to exist before LoadBtnInfo sets the counts, because a count change
            // rebuilds the rows and writes into cells by index.
            InitBtnGridView();
            LoadBtnInfo();
            timer1.Interval = 500;
            timer1.Start();
            // From here on, selecting type "0" reloads the general button set.
            isload = true;
        }

        /// <summary>
        /// 读取补料按钮数据
        /// </summary>
        private void LoadBLBtnInfo()
        {
            // Replaces the shared table, so the next redraw copies these rows.
            dt_btnInfo = BtnsaveInfo.SelectBLBtnInfoByRoadID();
            // With no stored rows the row number reads as empty, so the set is shown with no buttons.
            var rownmber = dt_btnInfo.Rows.Count > 0 ? dt_btnInfo.Rows[0]["btnRowNumber"].ToString() : "";
            if (rownmber.Equals(""))
            {
                sysFromOption.num_rownum.Value = 2;
                // A missing row number defaults to 2 buttons per row; the total comes from the
                // stored count for this set.
                sysFromOption.num_btnNum.Value = Decimal.Parse(BtnsaveInfo.SelectCountBLBtnInfoByRoadID().ToString());
            }
            else
            {
                if (dt_btnInfo.Rows.Count > 0)
                {
                    // Setting both counts can rebuild the grid twice, once per value change; the
                    // last rebuild uses both new values.
                    sysFromOption.num_rownum.Value = Decimal.Parse(dt_btnInfo.Rows[0]["btnRowNumber"].ToString());
                    sysFromOption.num_btnNum.Value = Decimal.Parse(BtnsaveInfo.SelectCountBLBtnInfoByRoadID().ToString());
                }
            }
        }

        /// <summary>
        /// 读取放料按钮数据
        /// </summary>
        private void LoadFLBtnInfo()
        {
            dt_btnInfo = BtnsaveInfo.SelectFLBtnInfoByRoadID();
            // With no stored rows the row number reads as empty, so the set is shown with no buttons.
            var rownmber = dt_btnInfo.Rows.Count > 0 ? dt_btnInfo.Rows[0]["btnRowNumber"].ToString() : "";
            if (rownmber.Equals(""))
            {
                sysFromOption.num_rownum.Value = 2;
                sysFromOption.num_btnNum.Value = Decimal.Parse(BtnsaveInfo.SelectCountFLBtnInfoByRoadID().ToString());
            }
            else
            {
                if (dt_btnInfo.Rows.Count > 0)
                {
                    sysFromOption.num_rownum.Value = Decimal.Parse(dt_btnInfo.Rows[0]["btnRowNumber"].ToString());
                    sysFromOption.num_btnNum.Value = Decimal.Parse(BtnsaveInfo.SelectCountFLBtnInfoByRoadID().ToString());
                }
            }
        }

        /// <summary>
        /// 读取按钮数据
        /// </summary>
        private void LoadBtnInfo()
        {
            // With no stored rows the counts are left unchanged, and so is the grid.
            dt_btnInfo = BtnsaveInfo.SelectBtnInfoByRoadID();
            if (dt_btnInfo.Rows.Count > 0)
            {
                var rownmber = dt_btnInfo.Rows[0]["btnRowNumber"].ToString();
                if (rownmber.Equals(""))
                {
                    sysFromOption.num_rownum.Value = 2;
                    // An empty row number falls back to 2 buttons per row.
                    sysFromOption.num_btnNum.Value = Decimal.Parse(BtnsaveInfo.SelectCountBtnInfoByRoadID().ToString());
                }
                else
                {
                    if (dt_btnInfo.Rows.Count > 0)
                    {
                        sysFromOption.num_rownum.Value = Decimal.Parse(dt_btnInfo.Rows[0]["btnRowNumber"].ToString());
                        sysFromOption.num_btnNum.Value = Decimal.Parse(BtnsaveInfo.SelectCountBtnInfoByRoadID().ToString());
                    }
                }
            }
        }

        private void SysOption_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Rescaling is skipped while Asc is not set; any exception is ignored.
                if (Asc != null)
                {
                    this.Asc.controlAutoSize(this);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// TabContol 各选项卡控件添加
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="lst"></param>
        private void TabContolAdd(TabPage tab, List<Control> lst)
        {
            // Only direct children of the page are added, in the page's control order; controls
            // nested in panels are not. Exceptions are swallowed.
            try
            {
                for (int i = 0; i < tab.Controls.Count; i++)
                {
                    lst.Add(tab.Controls[i]);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// TabContol 各选项卡控件添加
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="lst"></param>
        private void TabContolAdd(TabPage tab, List<TextBox> lst)
        {
            // Non-TextBox controls are skipped, so the list holds only the page's direct text
            // boxes.
            foreach (Control con in tab.Controls)
            {
                try
                {
                    if (con is TextBox)
                    {
                        TextBox t = (TextBox)con;
                        lst.Add(t);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Row i feeds preview button i, which holds when both were built by the redraw loop.
            // The text goes to the first child control of that button.
            if (sysFromOption.dataGridView1.Rows.Count > 0)
            {
                for (int i = 0; i < sysFromOption.dataGridView1.Rows.Count; i++)
                {
                    string t;
                    // A null display cell shows as empty text.
                    if (sysFromOption.dataGridView1.Rows[i].Cells[columIndex].Value != null)
                    {
                        t = sysFromOption.dataGridView1.Rows[i].Cells[columIndex].Value.ToString();
                    }
                    else
                    {
                        t = "";
                    }

                    sysFromOption.panel2.Controls[i].Controls[0].Text = t;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer was created with components, so it is disposed here with them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form around the single Option panel, creates the file dialog and the timer,
        /// sets TopMost and a fixed size, and attaches the Load and SizeChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysOption));
            this.sysFromOption = new ToolContrlibary.Option();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // sysFromOption
            // 
            this.sysFromOption.Location = new System.Drawing.Point(-2, 0);
            this.sysFromOption.Name = "sysFromOption";
            this.sysFromOption.Size = new System.Drawing.Size(1243, 635);
            this.sysFromOption.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SysOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1245, 638);
            this.Controls.Add(this.sysFromOption);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SysOption_Load);
            this.SizeChanged += new System.EventHandler(this.SysOption_SizeChanged);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The location of this assembly; the image dialogs open in its img subfolder.
        /// </summary>
        Assembly path = Assembly.GetExecutingAssembly();
        /// <summary>
        /// Set at the end of SysOption_Load; until then the button-type handler ignores type "0".
        /// </summary>
        bool isload = false;
    }
}
