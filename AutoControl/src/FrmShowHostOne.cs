/*
 * Main window of the lane console: it builds the operator layout around a CSlane core, starts that
 * core's device service on a background task and turns each CSlane event into a UI update. The
 * constructor loads lane settings, camera addresses and the PLC button table. Form1_Load then
 * places the user controls, starts up to three live streams, starts the service and attaches the
 * handlers. Each handler updates controls only through Invoke. Several handlers share tb_sysInfo
 * and tb_otherinfo, so the last event written is the one shown. Buttons built from dtBtnInfo send
 * momentary PLC writes, and the auto/hand mode buttons enable or disable them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using ToolContrlibary;
using System.IO;

namespace AutoControl
{
    public partial class FrmShowHostOne : Form
    {
        /// <summary>
        /// Records control sizes once in Form1_Load and rescales them in
        /// FrmShowHostOne_SizeChanged.
        /// </summary>
        AutoSizeFormClass Asc;//自动化控制窗口
        CSlane CsLane;//核心数据
        /// <summary>
        /// Used by Form1_Load, which binds the four picture boxes and starts the streams, and by
        /// the picture-box click handlers, which pass CamerRec an index from 0 to 3.
        /// </summary>
        CameraPlay CamPlay;//摄像头播放帮助类
        TwoOrderInfo Orderinfo;//地磅单号信息
        TextBoxInfo TbInfo;//子主机信息
        TwoOptionOtherButton OtherBtnInfo;//其他设备调整
        TwoBtnOperModel BtnMode;//手动自动操作
        /// <summary>
        /// Set by loadCamera; an empty string tells Form1_Load to skip this stream.
        /// </summary>
        private string Cam1Ip { get; set; }//摄像头ip
        /// <summary>
        /// Each camera that loadCamera finds overwrites this value, so every stream opened in
        /// Form1_Load uses the port of the last camera loaded.
        /// </summary>
        private string CamPort { get; set; }//摄像头端口
        private string Cam2Ip { get; set; }//摄像头ip
        private string Cam3Ip { get; set; }//摄像头ip

        #region 一号
        /// <summary>
        /// 地磅显示
        /// </summary>
        public int WeightAdd { get; set; }
        #endregion 一号
        /// <summary>
        /// 雷达
        /// </summary>
        public int LedaAdd { get; set; }
        /// <summary>
        /// 横光栅1
        /// </summary>
        public int HengOne { get; set; }
        /// <summary>
        /// 横光栅2
        /// </summary>
        public int HengTwo { get; set; }
        /// <summary>
        /// 竖光栅1
        /// </summary>
        public int ShuOne { get; set; }
        /// <summary>
        /// 竖光栅2
        /// </summary>
        public int ShuTwo { get; set; }
        /// <summary>
        /// 前单1
        /// </summary>
        public int FrontOne { get; set; }
        /// <summary>
        /// 侧标1
        /// </summary>
        public int Csb { get; set; }
        /// <summary>
        /// 前单2
        /// </summary>
        public int FrontTwo { get; set; }
        /// <summary>
        /// 后单1
        /// </summary>
        public int BackOne { get; set; }
        /// <summary>
        /// 后单2
        /// </summary>
        public int BackTwo { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        public string Down { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        public string Ches { get; set; }
        public int ErroNum { get; set; }

        #region  按钮信息
        /// <summary>
        /// Source of the button table; SelectFLBtnInfoByRoadID fills dtBtnInfo.
        /// </summary>
        CSBtnSaveInfo CsBtn;
        /// <summary>
        /// Button table kept for the life of the form: one row per button, looked up by btnName or
        /// btnTextIndex to get its PLC address, spec and layout. It starts empty, so lookups made
        /// before LoadBtnInfo see zero rows and return their defaults.
        /// </summary>
        DataTable dtBtnInfo;
        #endregion 按钮信息


        /// <summary>
        /// Reused for all three camera lookups in loadCamera; each successful load overwrites its
        /// Ip and Port before they are copied out.
        /// </summary>
        DeviceHelper _DeviceHelper;
        public FrmShowHostOne()
        {
            // Any failure is logged with the suffix "18" and the constructor still returns,
            // leaving the fields after the failing step unset; ControlInit's null checks cover
            // user controls that were never created.
            try
            {
                InitializeComponent();
                dtBtnInfo = new DataTable();
                CsBtn = new CSBtnSaveInfo();
                this.Asc = new AutoSizeFormClass();
                this.CamPlay = new CameraPlay();
                this.CsLane = new CSlane();
                this.Orderinfo = new TwoOrderInfo();
                this.TbInfo = new TextBoxInfo();
                this.OtherBtnInfo = new TwoOptionOtherButton();
                BtnMode = new TwoBtnOperModel();

                CsLane.LoadsysConfig();
                loadCamera();

                // The button table is loaded and pb_buttoninfo filled here, so the buttons exist
                // before Form1_Load records control sizes with Asc.ControllInitializeSize.
                LoadBtnInfo();
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message.ToString() + "18");
            }
        }

        /// <summary>
        /// 加载按钮
        /// </summary>
        private void LoadBtnInfo()
        {
            try
            {
                // Column values are read as text and parsed. A non-numeric btnRowNumber or
                // btnNumber throws, the catch swallows it, and pb_buttoninfo stays as designed.
                dtBtnInfo = CsBtn.SelectFLBtnInfoByRoadID();//获取参数
                if (dtBtnInfo.Rows.Count > 0)
                {
                    // Only the first row supplies the grid shape. btnRowNumber is passed as the
                    // column count and btnNumber as the number of buttons.
                    int btnRowNumber = int.Parse(dtBtnInfo.Rows[0]["btnRowNumber"].ToString());
                    int btnNumber = int.Parse(dtBtnInfo.Rows[0]["btnNumber"].ToString());
                    //更新信息
                    UpdateBtnToPanel(pb_buttoninfo, btnNumber, btnRowNumber, dtBtnInfo);
                }
                else//没有数据
                {


                }
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// 摄像头加载信息
        /// </summary>
        private void loadCamera()
        {
            // Cameras are looked up in order. A missing kxCAM1 or kxCAM2 shows a message and
            // returns, so the later cameras are not looked up. A missing kxCAM3 only shows the
            // message.
            _DeviceHelper = new DeviceHelper();
            if (LoadConfig.loadDevices(_DeviceHelper, DeviceType.kxCAM1))
            {
                Cam1Ip = _DeviceHelper.Ip;
                CamPort = _DeviceHelper.Port;
            }
            else
            {
                Cam1Ip = "";
                MessageBox.Show("库下摄像头未配置，请先配置");
                return;
            }
            if (LoadConfig.loadDevices(_DeviceHelper, DeviceType.kxCAM2))
            {
                Cam2Ip = _DeviceHelper.Ip;
                CamPort = _DeviceHelper.Port;
            }
            else
            {
                Cam2Ip = "";
                MessageBox.Show("库下摄像头未配置，请先配置");
                return;
            }
            if (LoadConfig.loadDevices(_DeviceHelper, DeviceType.kxCAM3))
            {
                Cam3Ip = _DeviceHelper.Ip;
                CamPort = _DeviceHelper.Port;
            }
            else
            {
                Cam3Ip = "";
                MessageBox.Show("库下摄像头未配置，请先配置");
            }

        }

        #region  按钮位置信息

        /// <summary>
        /// Rebuilds mPanel as a grid of buttons filled in row-major order: cell (i, j) takes table
        /// row i * btnNun_colums + j. Rows = ceiling(btnNum / btnNun_colums), so 7 buttons in 2
        /// columns give 4 rows and cells 0..7. Cells past the table's row count are skipped; with 7
        /// table rows, cell 7 stays empty. The btnPointdz and btnPointspec values pick the style. A
        /// row matching none of the three combinations is still added, with the default Button size
        /// at the panel origin.
        /// </summary>
        public void UpdateBtnToPanel(Panel mPanel, int btnNum, int btnNun_colums, DataTable mBtnConfig)
        {
            // Clears the panel first so that a repeated call replaces the grid instead of adding a
            // second one.
            mPanel.Controls.Clear();
            int btnNun_Rows = (int)Math.Ceiling(btnNum / (double)btnNun_colums);//向上取整

            for (int i = 0; i < btnNun_Rows; i++)//行
            {
                for (int j = 0; j < btnNun_colums; j++)//列
                {
                    // Errors are caught per cell, so a bad row loses only its own button and the
                    // loop goes on to the next cell.
                    try
                    {
                        if (i * btnNun_colums + j < mBtnConfig.Rows.Count)
                        {
                            string btnName = mBtnConfig.Rows[i * btnNun_colums + j]["btnName"].ToString();//获取按钮名称

                            string btnText = mBtnConfig.Rows[i * btnNun_colums + j]["btnText"].ToString();//获取按钮显示内容
                            string btnBackImage = mBtnConfig.Rows[i * btnNun_colums + j]["btnBackImage"].ToString();//获取按钮背景内容

                            string btncheckPortTpye = mBtnConfig.Rows[i * btnNun_colums + j]["btnPointspec"].ToString();//按钮校验信息
                            string btnLayourStuts = mBtnConfig.Rows[i * btnNun_colums + j]["btnPointdz"].ToString();//按钮布局
                            Button btn = new Button
                            {
                                Name = btnName,
                                Text = btnText,
                            };
                            if (!string.IsNullOrEmpty(btnBackImage))
                            {
                                if (File.Exists(btnBackImage))
                                {
                                    btn.BackgroundImage = Image.FromFile(btnBackImage);
                                }
                            }
                            // The width is the panel split into columns+1 parts, and the leftover
                            // is shared out as equal gaps. Example: a 142x304 panel with 2 columns
                            // and 4 rows gives btnWidth 47 and gap (142-94)/3 = 16, so x = 16 and
                            // 79. It gives btnHeight 60 and gap (304-240)/5 = 12, so y = 12, 84,
                            // 156 and 228. The font size is 20% of the height, 12 here.
                            if (btnLayourStuts.Equals("0") && btncheckPortTpye.Equals("2"))//按钮纯图片PLC无互动
                            {
                                int btnWidth = mPanel.Width / (btnNun_colums + 1);
                                int btnHeight = mPanel.Height / (btnNun_Rows + 1);
                                int btnWidthspace = (mPanel.Width - btnWidth * btnNun_colums) / (btnNun_colums + 1);
                                int btnHeightspace = (mPanel.Height - btnNun_Rows * btnHeight) / (btnNun_Rows + 1);
                                btn.Width = btnWidth;//设置按钮大小
                                btn.Height = btnHeight;//设置按钮大小
                                btn.FlatStyle = FlatStyle.Popup;
                                btn.BackgroundImageLayout = ImageLayout.Stretch;
                                btn.Location = new Point(btnWidthspace * (j + 1) + btnWidth * j, btnHeightspace * (i + 1) + btnHeight * i);
                                btn.Font = new Font("微软雅黑", (float)btn.Height * 0.2F);
                                btn.TextAlign = ContentAlignment.MiddleCenter;
                                btn.ForeColor = Color.White;
                            }
                            // Uses the same gap formula, but both sizes are first divided again by
                            // the column count. With the 142x304 panel, 2 columns and 4 rows:
                            // btnWidth = 47/2 = 23 and btnHeight = 60/2 = 30, giving gaps
                            // (142-46)/3 = 32 and (304-120)/5 = 36. The font is 30% of the height.
                            if (btnLayourStuts.Equals("0") && btncheckPortTpye.Equals("1"))//按钮纯文字PLC无互动
                            {
                                int btnWidth = mPanel.Width / (btnNun_colums + 1) / btnNun_colums;
                                int btnHeight = mPanel.Height / (btnNun_Rows + 1) / btnNun_colums;
                                int btnWidthspace = (mPanel.Width - btnWidth * btnNun_colums) / (btnNun_colums + 1);
                                int btnHeightspace = (mPanel.Height - btnNun_Rows * btnHeight) / (btnNun_Rows + 1);
                                btn.Width = btnWidth;//设置按钮大小
                                btn.Height = btnHeight;//设置按钮大小
                                btn.FlatStyle = FlatStyle.Flat;
                                btn.FlatAppearance.BorderSize = 0;
                                btn.Location = new Point(btnWidthspace * (j + 1) + btnWidth * j, btnHeightspace * (i + 1) + btnHeight * i);
                                btn.Font = new Font("微软雅黑", (float)btn.Height * 0.3F);
                                btn.TextAlign = ContentAlignment.MiddleCenter;
                                btn.ForeColor = Color.White;
                                btn.BackColor = Color.Green;
                            }
                            // Only this combination attaches the press and release handlers, so
                            // only these buttons write to the PLC. btnStuts enables and disables
                            // exactly this set: layout "1" with spec 1.
                            if (btnLayourStuts.Equals("1") && btncheckPortTpye.Equals("1"))//按钮带文字有PLC互动
                            {
                                int btnWidth = mPanel.Width / (btnNun_colums + 1);
                                int btnHeight = mPanel.Height / (btnNun_Rows + 1);
                                int btnWidthspace = (mPanel.Width - btnWidth * btnNun_colums) / (btnNun_colums + 1);
                                int btnHeightspace = (mPanel.Height - btnNun_Rows * btnHeight) / (btnNun_Rows + 1);
                                btn.FlatStyle = FlatStyle.System;
                                btn.Width = btnWidth;//设置按钮大小
                                btn.Height = btnHeight;//设置按钮大小
                                btn.BackgroundImageLayout = ImageLayout.Stretch;
                                btn.Location = new Point(btnWidthspace * (j + 1) + btnWidth * j, btnHeightspace * (i + 1) + btnHeight * i);
                                btn.MouseDown += new MouseEventHandler(this.btn_FMControlMousedown_click);
                                btn.MouseUp += new MouseEventHandler(btn_FMControlMouseUp_click);
                                btn.TextAlign = ContentAlignment.MiddleCenter;
                                btn.Font = new Font("微软雅黑", (float)btn.Height * 0.3F);
                                btn.ForeColor = Color.White;

                            }

                            mPanel.Controls.Add(btn);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

        }
        /// <summary>
        /// 按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_FMControlMousedown_click(object sender, EventArgs e)
        {
            // Pressing writes "1" to the button's PLC address and btn_FMControlMouseUp_click
            // writes "0", so the output is held only while the mouse is down. The address and spec
            // come from the button's own table row; an empty address or a spec of 0 means no
            // write.
            try
            {
                Button ucBtn = (Button)sender;
                string PlcAddress = "";
                int btnSpec = 0;
                string btnName = "";
                string pointSpec = "";
                btnCmdGet(ucBtn.Name, "btnPointaddress", "btnPointspec", out PlcAddress, out btnSpec);
                if (PlcAddress != "" && btnSpec != 0)
                {
                    CsLane._Plc.BtnWriteNum(PlcAddress, btnSpec, "1");
                    btnGetBtnName(PontType.Sding, out btnName, out pointSpec);
                    if (btnName != "" && btnName.Equals(ucBtn.Name))
                    {
                    }
                }
                else
                {

                }


            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 按钮松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_FMControlMouseUp_click(object sender, EventArgs e)
        {
            // Release mirrors the press: the same row lookup, with value "0".
            try
            {
                Button ucBtn = (Button)sender;
                string PlcAddress = "";
                int btnSpec = 0;
                btnCmdGet(ucBtn.Name, "btnPointaddress", "btnPointspec", out PlcAddress, out btnSpec);
                if (PlcAddress != "" && btnSpec != 0)
                {
                    CsLane._Plc.BtnWriteNum(PlcAddress, btnSpec, "0");
                }
                else
                {

                }


            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Finds the first table row whose btnName matches and returns two of its columns:
        /// btnCheckCodeF as text and btnCheckCodeS parsed as an int. No match, a column that is not
        /// text, or a non-numeric second value all end in the catch with "" and 0, which callers
        /// read as "no PLC point".
        /// </summary>
        private void btnCmdGet(string btnName, string btnCheckCodeF, string btnCheckCodeS, out string Upaddress, out int AdressSpec)
        {
            Upaddress = "";
            AdressSpec = 0;
            if (dtBtnInfo.Rows.Count > 0)
            {
                try
                {
                    List<string> lst = dtBtnInfo.Select($"btnName='{btnName}'").Select(t => t.Field<string>(btnCheckCodeF)).ToList();
                    List<string> lstspec = dtBtnInfo.Select($"btnName='{btnName}'").Select(t => t.Field<string>(btnCheckCodeS)).ToList();
                    Upaddress = lst[0];
                    AdressSpec = int.Parse(lstspec[0]);

                }
                catch (Exception) { Upaddress = ""; AdressSpec = 0; }
            }
        }
        /// <summary>
        /// Reverse lookup from a PLC point code to a button. It finds the first row whose
        /// btnTextIndex equals btnCode and returns that row's btnName and btnPointspec. Any miss
        /// leaves both empty, which ProcessPlcValueChanged reads as "no button for this point".
        /// </summary>
        private void btnGetBtnName(string btnCode, out string BtnName, out string PointSpec)
        {
            BtnName = "";
            PointSpec = "";
            if (dtBtnInfo.Rows.Count > 0)
            {
                try
                {
                    List<string> lstspec = dtBtnInfo.Select($"btnTextIndex='{btnCode}'").Select(t => t.Field<string>("btnPointspec")).ToList();
                    List<string> lstName = dtBtnInfo.Select($"btnTextIndex='{btnCode}'").Select(t => t.Field<string>("btnName")).ToList();
                    BtnName = lstName[0];
                    PointSpec = lstspec[0];
                }
                catch (Exception) { BtnName = ""; PointSpec = ""; }
            }
        }
        #endregion 按钮位置信息


        //界面初始化
        private void ControlInit()
        {
            // Each user control is added to its host panel and sized once to fill it; later
            // resizing is left to Asc. TbInfo is placed inside the Orderinfo check, so it is added
            // only when Orderinfo exists.
            if (Orderinfo != null)
            {
                pl_showorder.Controls.Add(Orderinfo);
                Orderinfo.Width = pl_showorder.Width;
                Orderinfo.Height = pl_showorder.Height;

                pb_textboxinfo.Controls.Add(TbInfo);
                TbInfo.Width = pb_textboxinfo.Width;
                TbInfo.Height = pb_textboxinfo.Height;

            }

            if (OtherBtnInfo != null)
            {
                pl_otherbtn.Controls.Add(OtherBtnInfo);
                OtherBtnInfo.Width = pl_otherbtn.Width;
                OtherBtnInfo.Height = pl_otherbtn.Height;
                OtherBtnInfo.btn_CheckGross.TextAlign = ContentAlignment.MiddleCenter;
                OtherBtnInfo.btn_CheckTare.TextAlign = ContentAlignment.MiddleCenter;
                OtherBtnInfo.btn_SbCamera.TextAlign = ContentAlignment.MiddleCenter;
                // Wires the manual trigger for the recognition camera; see Btn_SbCamera_Click.
                OtherBtnInfo.btn_SbCamera.Click += new System.EventHandler(this.Btn_SbCamera_Click);


            }
            //自动手动
            if (BtnMode != null)
            {
                pl_Model.Controls.Add(BtnMode);
                BtnMode.Width = pl_Model.Width;
                BtnMode.Height = pl_Model.Height;
                BtnMode.btn_AutoModel.TextAlign = ContentAlignment.MiddleCenter;
                BtnMode.btn_HandleModel.TextAlign = ContentAlignment.MiddleCenter;
                BtnMode.btn_AutoModel.Click += new System.EventHandler(this.ChangeAutoDown);
                BtnMode.btn_HandleModel.Click += new System.EventHandler(this.ChangeSdDown);
                // The starting state matches hand mode: only the auto button is clickable, the
                // same state that ChangeSdDown leaves.
                BtnMode.btn_AutoModel.Enabled = true;
                BtnMode.btn_HandleModel.Enabled = false;

            }

        }
        /// <summary>
        /// Startup order: controls are placed before Asc records sizes, so the rescaling covers
        /// them. Streams start before the service, and the CSlane handlers are attached after the
        /// service task is queued. Camera errors have their own catch, so a stream failure skips
        /// the remaining streams but not the rest of startup.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                ControlInit();//控件初始化
                // The four boxes are passed in the same order as the click handlers' CamerRec
                // indexes 0 to 3.
                this.CamPlay.InitCamerLoation(pb_camerone, pb_cameratwo, pb_camerathree, pb_camerafour);//播放框加载
                this.CamPlay.initPanelLoation(pb_camerainfo);
                try
                {

                    if (Cam1Ip != "")
                    {
                        // Int32.Parse throws if CamPort is empty or not numeric, which ends the
                        // camera block through the inner catch.
                        this.CamPlay.PlayCamera(this.Cam1Ip, Int32.Parse(this.CamPort), CSlane.UserName, CSlane.Password, this.pb_camerone);
                    }
                    if (Cam2Ip != "")
                    {
                        this.CamPlay.PlayCamera(this.Cam2Ip, Int32.Parse(this.CamPort), CSlane.UserName, CSlane.Password, this.pb_cameratwo);
                    }
                    if (Cam3Ip != "")
                    {
                        this.CamPlay.PlayCamera(this.Cam3Ip, Int32.Parse(this.CamPort), CSlane.UserName, CSlane.Password, this.pb_camerathree);//播放
                    }
                }
                catch (Exception)
                {


                }

                Asc.ControllInitializeSize(this);//初始化当前显示窗口
                // StartService runs on a thread-pool task instead of blocking Load. The handlers
                // below update the UI only when InvokeRequired is true, that is, when the event is
                // raised on a thread other than the UI thread.
                Task.Run(() => this.CsLane.StartService());//启动设备加载

                // Load runs once per form, so each handler is attached once.
                CsLane.WeightChanged += new LaneEvent(ProcessWeightChanged);
                CsLane.CardChanged += new LaneEvent(ProcessCardChanged);
                CsLane.CamervalueChange += new LaneEvent(ProcessCamerChanged);
                CsLane.ErroValueChanged += new LaneEvent(ProcessErroChanged);
                CsLane.PlateNumberChanged += new LaneEvent(PlateNumbeChanged);
                CsLane.PlateNumberPathChanged += new LaneEvent(PlateNumberPathChanged);
                CsLane.evmChanged += new LaneEvent(ProcessEvmChanged);
                CsLane.JDQvalueChanged += new LaneEvent(ProcessJDQvalueChanged);
                CsLane.OKValueChanged += new LaneEvent(ProcessOkValueChanged);
                CsLane.WarnValueChanged += new LaneEvent(ProcessWarnValueChanged);
                CsLane.PlcValueChanged += new LaneEvent(ProcessPlcValueChanged);
                CsLane.HgsOneValueChanged += new LaneEvent(ProcessHgsOneValueChanged);
                CsLane.ShugsOneValueChanged += new LaneEvent(ProcessShugsOneValueChanged);
                CsLane.FrontOneValueChanged += new LaneEvent(ProcessFrontOneValueChanged);
                CsLane.BackOneValueChanged += new LaneEvent(ProcessBackOneValueChanged);
                CsLane.ClearChanged += new LaneEvent(ProcessClearInfoValueChanged);
                CsLane.ViewChage += new LaneEvent(ViewChange);
                CsLane.TareValueChanged += new LaneEvent(TareWeightChanged);
                CsLane.GrossValueChanged += new LaneEvent(GrossWeightChanged);


                // The window is minimized only after all setup above has run.
                this.WindowState = FormWindowState.Minimized;

            }
            catch (Exception)
            {


            }
        }
        #region 底部按钮操作

        /// <summary>
        /// 启动监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SbCamera_Click(object sender, EventArgs e)
        {
            try
            {
                CsLane._SbCamer.Write("2");//手动触发识别相机
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Writes "1" with spec 1 to the PontType.Sding point; this method has no matching write
        /// that sets it back.
        /// </summary>
        private void dingDown(object sender, MouseEventArgs e)
        {
            try
            {
                CsLane._Plc.Write(PontType.Sding, 1, "1");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Switches to hand mode. The PLC write comes first; only if it succeeds are the shared
        /// LoadMethod.Movement value, the PLC buttons and the mode buttons updated. Afterwards only
        /// the auto button is clickable.
        /// </summary>
        private void ChangeSdDown(object sender, EventArgs e)
        {
            try
            {
                CsLane._Plc.Write(PontType.SdChange, 1, "1");
                LoadMethod.Movement = StoWageType.HandMovement;
                btnStuts(StoWageType.HandMovement);
                BtnMode.btn_AutoModel.Enabled = true;
                BtnMode.btn_HandleModel.Enabled = false;

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Mirrors ChangeSdDown with the AutoChange point. Afterwards only the hand button is
        /// clickable, and btnStuts disables the PLC buttons.
        /// </summary>
        private void ChangeAutoDown(object sender, EventArgs e)
        {
            try
            {
                CsLane._Plc.Write(PontType.AutoChange, 1, "1");
                LoadMethod.Movement = StoWageType.AutoMovement;
                btnStuts(StoWageType.AutoMovement);
                BtnMode.btn_AutoModel.Enabled = false;
                BtnMode.btn_HandleModel.Enabled = true;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 按钮输出
        /// </summary>
        /// <param name="model"></param>
        private void btnStuts(string model)
        {
            // Walks every control in pb_buttoninfo and reads its layout (btnPointdz) and spec from
            // the table. Only layout "1" with spec 1 changes, which are the PLC-wired buttons from
            // UpdateBtnToPanel. Hand mode enables them, auto mode disables them, and any other
            // model string leaves them as they are.
            for (int i = 0; i < pb_buttoninfo.Controls.Count; i++)
            {
                string btnLayout = string.Empty;
                int btnSpec = 0;
                //主按钮且可操作
                btnCmdGet(pb_buttoninfo.Controls[i].Name, "btnPointdz", "btnPointspec", out btnLayout, out btnSpec);
                if (btnLayout.Equals("1") && btnSpec == 1)
                {
                    switch (model)
                    {
                        case StoWageType.HandMovement:
                            pb_buttoninfo.Controls[i].Enabled = true;
                            break;
                        case StoWageType.AutoMovement:
                            pb_buttoninfo.Controls[i].Enabled = false;
                            break;
                    }
                }

            }
        }
        #endregion





        /// <summary>
        /// The tare label keeps the form "皮重:   value". GrossWeightChanged parses that text back to
        /// compute the net weight, so the label text has to stay splittable at ':'.
        /// </summary>
        private void TareWeightChanged(CSlane cSlane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        Orderinfo.lb_tareWeight.Text = "皮重:   " + cSlane.TareWeight.ToString();
                        this.tb_sysInfo.Text = "皮重:   " + cSlane.TareWeight.ToString();


                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message.ToString());

            }
        }
        /// <summary>
        /// The net weight comes from the two label texts, not from CSlane: each is split at ':' and
        /// the part after it is parsed. Example: a tare label of "皮重:   15.5" and a gross of 45.25
        /// give "净重:   29.75". If the tare label holds no number, as after
        /// ProcessClearInfoValueChanged, float.Parse throws after the gross label is already set,
        /// and the error is only logged.
        /// </summary>
        private void GrossWeightChanged(CSlane cSlane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        Orderinfo.lb_grossWeight.Text = "毛重:   " + cSlane.GrossWeight.ToString();
                        Orderinfo.lb_jWeight.Text = "净重:   " + (float.Parse(Orderinfo.lb_grossWeight.Text.Split(':')[1]) - float.Parse(Orderinfo.lb_tareWeight.Text.Split(':')[1])).ToString("F2");

                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message.ToString());

            }
        }


        /// <summary>
        /// 定制化参数变化
        /// </summary>
        /// <param name="cSlane"></param>
        private void ViewChange(CSlane cSlane)
        {
            // Copies six measured values from the CSlane argument into the TbInfo boxes;
            // ProcessClearInfoValueChanged blanks the same six.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        TbInfo.tb_carfloorheight.Text = cSlane.SaveLedaToCarGroundLength.ToString();
                        TbInfo.tb_carbangheight.Text = cSlane.SaveCarBang.ToString();
                        TbInfo.tb_carxiangheight.Text = cSlane.CarDeepLength.ToString();
                        TbInfo.tb_metjianheight.Text = cSlane.Jsheight.ToString();
                        TbInfo.tb_carlong.Text = cSlane.LengthCar.ToString();
                        TbInfo.tb_xiaheight.Text = cSlane.DownLength.ToString();
                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message.ToString());

            }
        }

        /// <summary>
        /// PlcValue is read as "code:value", for example "12:1". The code finds the button through
        /// btnTextIndex, and the value sets the button's colour or caption. A value without ':'
        /// throws on the index, and the catch then skips the tb_otherinfo update as well.
        /// </summary>
        private void ProcessPlcValueChanged(CSlane cslan)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        string plcValue = cslan.PlcValue.ToString();
                        string btnCode = cslan.PlcValue.Split(':')[0].ToString(); ;
                        string btnVlaue = cslan.PlcValue.Split(':')[1].ToString();
                        string btnName = string.Empty;
                        string PointSpec = string.Empty;
                        btnGetBtnName(btnCode, out btnName, out PointSpec);
                        // With no matching button, only the raw value is shown in tb_otherinfo
                        // below.
                        if (btnName != "")
                        {
                            for (int i = 0; i < pb_buttoninfo.Controls.Count; i++)
                            {
                                if (pb_buttoninfo.Controls[i].Name.Equals(btnName))
                                {
                                    // For spec "1" the value colours the button: "0" green, "1"
                                    // red, anything else leaves the colour. For spec "2" the button
                                    // shows its configured text followed by the current value.
                                    switch (PointSpec)
                                    {
                                        case "1":
                                            if (btnVlaue.Equals("0"))
                                            {
                                                pb_buttoninfo.Controls[i].BackColor = Color.Green;
                                            }
                                            if (btnVlaue.Equals("1"))
                                            {
                                                pb_buttoninfo.Controls[i].BackColor = Color.Red;
                                            }
                                            break;
                                        case "2":
                                            pb_buttoninfo.Controls[i].Text = dtBtnInfo.Select($"btnName='{btnName}'")[0]["btnText"] + ":" + btnVlaue.ToString();
                                            break;
                                    }

                                }

                            }
                        }
                        else
                        {


                        }
                        // The raw PLC value is written last, after any button update, and replaces
                        // whatever other handlers left in this shared box.
                        this.tb_otherinfo.Text = cslan.PlcValue.ToString();

                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }


        #region 光栅更数据
        /// <summary>
        /// Only every third event is shown. ShuOne counts 1, 2, 3, and at 3 the box is updated and
        /// the counter reset to 0. Horizontal and vertical readings share tb_guangshan, so it shows
        /// whichever handler last reached its count.
        /// </summary>
        private void ProcessShugsOneValueChanged(CSlane cslan)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        ShuOne = ShuOne + 1;
                        if (ShuOne % 3 == 0)
                        {
                            this.tb_guangshan.Text = "竖1:" + cslan.ShuguangshanOnelength.ToString();//显示值
                            ShuOne = 0;
                        }

                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }

        private void ProcessHgsOneValueChanged(CSlane cSlane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        HengOne = HengOne + 1;
                        if (HengOne % 3 == 0)
                        {
                            // Reads the form's own CsLane rather than the argument, unlike the
                            // vertical handler.
                            this.tb_guangshan.Text = "横1:" + this.CsLane.HeguangshanOnelength.ToString();//显示值
                            HengOne = 0;
                        }

                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }
        #endregion 光栅更数据

        /// <summary>
        /// The large weight box and the order labels update on every third event, counted by
        /// WeightAdd. Orderinfo.lb_weight updates on every event.
        /// </summary>
        private void ProcessWeightChanged(CSlane cslan)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        WeightAdd = WeightAdd + 1;//通讯次数递增
                        if (WeightAdd % 3 == 0)
                        {
                            this.tb_Weight.Text = cslan.Weight.ToString();//地磅数值显示
                            // Order details are shown only when order code, stone name, plate and
                            // preset weight are all non-empty and the weight is above Min_Weight.
                            // Otherwise the fields are cleared on the CSlane object itself, not
                            // just on screen. Example: with Min_Weight 500, a reading of exactly
                            // 500 is not above it and clears the order.
                            if (cslan.OrderCode != null & cslan.OrderCode != "" & cslan.LaneStoneName != null & cslan.LaneStoneName != "" & cslan.CarNum != null & cslan.CarNum != "" & cslan.YzWight != null & cslan.YzWight != ""&cslan.Weight>cslan.Min_Weight)
                            {
                                Orderinfo.lb_order.Text = "单号:   " + cslan.OrderCode.ToString();
                                Orderinfo.lb_stone.Text =  "料类:   " + cslan.LaneStoneName.ToString();
                                Orderinfo.lb_carcode.Text =  "车牌:   " + cslan.CarNum.ToString() ;
                                Orderinfo.lb_yzweight.Text =  "预装:   " + cslan.YzWight.ToString() ;
                            }
                            else
                            {
                                cslan.OrderCode = "";
                                cslan.LaneStoneName = "";
                                cslan.CarNum = "";
                                cslan.YzWight = "";
                                Orderinfo.lb_order.Text = "单号:   ";
                                Orderinfo.lb_stone.Text =  "料类:   " ;
                                Orderinfo.lb_carcode.Text =  "车牌:   " ;
                                Orderinfo.lb_yzweight.Text = "预装:   ";
                            }


                            WeightAdd = 0;
                        }
                        Orderinfo.lb_weight.Text = "地磅:   " + cslan.Weight.ToString() ;

                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }
        /// <summary>
        /// Card, code, relay, camera, sensor and PLC events all write to tb_otherinfo, and each
        /// replaces the previous text.
        /// </summary>
        private void ProcessCardChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.tb_otherinfo.Text = "卡:" + cslane.CardNum.ToString();


                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }
        /// <summary>
        /// The path is written to tb_otherinfo before the file is loaded. If the load fails, the
        /// path is still shown and the catch leaves the old picture in place.
        /// </summary>
        private void ProcessCamerChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.tb_otherinfo.Text = "图:" + CsLane.Cameraimg.ToString();
                        // pb_camerathree is also the target of the third live stream started in
                        // Form1_Load. Image.FromFile keeps the snapshot file open while the image
                        // is shown, so the previous snapshot is disposed once the new one is in
                        // place.
                        Image last = this.pb_camerathree.Image;
                        this.pb_camerathree.Image = Image.FromFile(cslane.Cameraimg);
                        if (last != null) last.Dispose();
                        this.pb_camerathree.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }
        /// <summary>
        /// 错误信息
        /// </summary>
        /// <param name="cslane"></param>
        private void ProcessErroChanged(CSlane cslane)
        {
            // The text is set both before and after UiHelper.TextBoxColorFont, and the colour is
            // set to red last, so an error message ends up red whatever the helper set.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.tb_sysInfo.Text = cslane.ErroInfo;
                        UiHelper.TextBoxColorFont(this.tb_sysInfo);
                        this.tb_sysInfo.Text = cslane.ErroInfo;
                        this.tb_sysInfo.ForeColor = System.Drawing.Color.Red;
                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }
        /// <summary>
        /// 车牌信息
        /// </summary>
        /// <param name="cslane"></param>
        private void PlateNumbeChanged(CSlane cslane)
        {
            // Reads the plate from the form's CsLane field. Any text containing "车牌" is treated as
            // a failed recognition and replaced by a retry prompt. Otherwise the plate is shown
            // and styled by UiHelper.TextBoxColorFont.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (CsLane.PlateNumBer.Contains("车牌"))
                        {
                            this.tb_sysInfo.Text = "车牌未识别到，请重试";
                        }
                        else
                        {
                            this.tb_sysInfo.Text = "车牌号:" + CsLane.PlateNumBer.ToString();
                            UiHelper.TextBoxColorFont(this.tb_sysInfo);
                        }


                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }

        /// <summary>
        /// 车牌路径
        /// </summary>
        /// <param name="cslane"></param>
        private void PlateNumberPathChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (cslane.PlateNumberImagePath != null)
                        {
                            // Only a null path is skipped; an empty or missing path throws and the
                            // catch leaves the previous image, which is otherwise disposed.
                            Image last = this.pb_camerafour.Image;
                            this.pb_camerafour.Image = Image.FromFile(cslane.PlateNumberImagePath);
                            if (last != null) last.Dispose();
                            this.pb_camerafour.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                        }

                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Shows EvmStr in the shared tb_otherinfo box, behind a fixed prefix.
        /// </summary>
        private void ProcessEvmChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.tb_otherinfo.Text = "码:" + cslane.EvmStr.ToString();
                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }
        /// <summary>
        /// The relay value is shown as is, without a prefix.
        /// </summary>
        private void ProcessJDQvalueChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.tb_otherinfo.Text = (cslane.JDQvalue);
                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }
        /// <summary>
        /// Uses the same every-third-event thinning as the grating handlers, with its own counter,
        /// FrontOne.
        /// </summary>
        private void ProcessFrontOneValueChanged(CSlane cslane)//前单值变化
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        //1传感器检测
                        FrontOne = FrontOne + 1;
                        if (FrontOne % 3 == 0)
                        {
                            this.tb_otherinfo.Text = "前1:" + cslane.FrontOneDis.ToString();
                            FrontOne = 0;
                        }

                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }

        /// <summary>
        /// Every third event updates both the shared tb_otherinfo box and the dedicated tb_backDis
        /// box.
        /// </summary>
        private void ProcessBackOneValueChanged(CSlane cslane)//背单值改变
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        BackOne = BackOne + 1;
                        if (BackOne % 3 == 0)
                        {
                            this.tb_otherinfo.Text = "后1:" + cslane.BackOneDis.ToString();
                            this.tb_backDis.Text = cslane.BackOneDis.ToString();
                            BackOne = 0;
                        }

                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }
        /// <summary>
        /// Resets the labels to their bare captions. The tare and gross labels keep their prefix
        /// ending in ':', but a net calculation right after a clear fails until a new tare value
        /// arrives.
        /// </summary>
        private void ProcessClearInfoValueChanged(CSlane cslane)//清空所有界面数据
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        Orderinfo.lb_order.Text = "单号:   ";
                        Orderinfo.lb_stone.Text = "料类:   ";
                        Orderinfo.lb_carcode.Text = "车牌:   ";
                        Orderinfo.lb_yzweight.Text = "预装:   ";
                        Orderinfo.lb_tareWeight.Text = "皮重:   ";
                        Orderinfo.lb_grossWeight.Text = "毛重:   ";
                        Orderinfo.lb_jWeight.Text = "净重:   ";
                        TbInfo.tb_carfloorheight.Text = "";
                        TbInfo.tb_carbangheight.Text = "";
                        TbInfo.tb_carxiangheight.Text = "";
                        TbInfo.tb_metjianheight.Text = "";
                        TbInfo.tb_carlong.Text = "";
                        TbInfo.tb_xiaheight.Text = "";

                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }
        /// <summary>
        /// Shows OkInfo with the helper's styling; unlike ProcessErroChanged, the colour is not set
        /// afterwards.
        /// </summary>
        private void ProcessOkValueChanged(CSlane cslane)//正常入库
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.tb_sysInfo.Text = (cslane.OkInfo);

                        UiHelper.TextBoxColorFont(tb_sysInfo);
                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }
        /// <summary>
        /// Prefixes the warning text and, unlike the other tb_sysInfo writers, applies no helper
        /// styling.
        /// </summary>
        private void ProcessWarnValueChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.tb_sysInfo.Text = "警告信息:" + cslane.WarnInfo.ToString();
                    }));
                }
                else
                {


                }
            }
            catch (Exception ex)
            {


            }
        }

        /// <summary>
        /// 窗体退出关闭应用程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmShowHostOne_FormClosing(object sender, FormClosingEventArgs e)
        {
            // StopService runs before exiting. Environment.Exit(0) then ends the process,
            // including any foreground threads still running, so nothing after it runs.
            try
            {
                CsLane.StopService();
                Application.Exit();
                System.Environment.Exit(0);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Uses the same shutdown sequence as closing the window.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CsLane.StopService();
                Application.Exit();
                System.Environment.Exit(0);
            }
            catch (Exception)
            {

            }
        }

        private void 重启ReStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Restart closes the forms before it starts the new instance, and the closing
                // handler ends the process, so it is taken off first. StopService also ends the
                // process, so it runs once the new instance has been started.
                this.FormClosing -= FrmShowHostOne_FormClosing;
                Application.Restart();
                CsLane.StopService();
            }
            catch (Exception)
            {

            }
        }

        private void 系统设置OptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The modal login dialog receives the same CsLane instance that the form uses.
            login lgDialog = new login(CsLane);//登录界面
            lgDialog.ShowDialog();
        }
        //窗体尺寸改变后事件
        private void FrmShowHostOne_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns early if the constructor has not yet assigned Asc.
                if (Asc == null)
                    return;
                Asc.controlAutoSize(this);

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The index passed to CamerRec matches this box's position in InitCamerLoation: 0 to 3 for
        /// boxes one to four.
        /// </summary>
        private void pb_camerone_Click(object sender, EventArgs e)
        {
            CamPlay.CamerRec(pb_camerone, 0, this.pb_camerainfo, this.tableLayoutPanel1);
        }

        private void pb_cameratwo_Click(object sender, EventArgs e)
        {
            CamPlay.CamerRec(pb_cameratwo, 1, this.pb_camerainfo, this.tableLayoutPanel1);
        }

        private void pb_camerathree_Click(object sender, EventArgs e)
        {
            CamPlay.CamerRec(pb_camerathree, 2, this.pb_camerainfo, this.tableLayoutPanel1);
        }

        private void pb_camerafour_Click(object sender, EventArgs e)
        {
            CamPlay.CamerRec(pb_camerafour, 3, this.pb_camerainfo, this.tableLayoutPanel1);
        }
    }
}
