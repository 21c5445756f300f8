/*
 * Runs the main screen of one lane: four camera views, order and hardware readouts, PLC point
 * labels, a status text box and a panel of buttons built from database rows. The constructor loads
 * lane settings, camera addresses and button rows, and the Load handler places the user controls,
 * starts the camera streams and starts the lane service on the thread pool. The lane object then
 * raises events from that background work, and each handler marshals onto the UI thread with
 * Invoke before it writes labels, pictures or the status box. Button presses go the other way,
 * writing "1" or "0" to PLC points or relay commands through the same lane object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.IO;

namespace AutoControl
{
    public partial class FrmShowHostTwo : Form
    {
        /// <summary>
        /// Form-scaling helper: it takes a size snapshot in Form1_Load and is asked to rescale on
        /// each SizeChanged once it exists.
        /// </summary>
        AutoSizeFormClass Asc;
        /// <summary>
        /// The single lane object for this form: it holds the PLC, relay and LED connections,
        /// raises every data event handled below, and is passed to the settings dialogs so they
        /// work on the same instance.
        /// </summary>
        CSlane CsLane;
        /// <summary>
        /// These user controls are created in the constructor but only added to their host panels
        /// in ControlInit, so their labels exist before Load but are not shown until then.
        /// </summary>
        private ToolContrlibary.TwoOrderInfo Orderinfo = null;
        private ToolContrlibary.TwoHardWareInfo HadwareInfo = null;
        private ToolContrlibary.TwoPlcInfo PlcInfo = null;
        private ToolContrlibary.TwoBtnOperModel BtnMode = null;
        private ToolContrlibary.DingButton BtnDing = null;
        /// <summary>
        /// 摄像头IP
        /// </summary>
        string Cam1Ip { get; set; }

        /// <summary>
        /// 摄像头端口
        /// </summary>
        string CamPort { get; set; }

        /// <summary>
        /// 摄像头2IP
        /// </summary>
        string Cam2Ip { get; set; }
        /// <summary>
        /// 摄像头3IP
        /// </summary>
        string Cam3Ip { get; set; }
        /// <summary>
        /// 摄像头4IP
        /// </summary>
        string Cam4Ip { get; set; }

        /// <summary>
        /// Throttle counter for ProcessWeightChanged: the order block is refreshed only when it
        /// reaches a multiple of three, then reset to zero.
        /// </summary>
        public int WeightAdd { get; set; }
        public int LedaAdd { get; set; }

        /// <summary>
        /// 摄像头硬盘录像机
        /// </summary>
        private DeviceHelper _DeviceHelper;
        /// <summary>
        /// Camera player that owns the four picture boxes' streaming and the click-to-enlarge
        /// layout switching.
        /// </summary>
        CameraPlay CamPlay;

        /// <summary>
        /// 硬件变更计数
        /// </summary>
        public int HengOne { get; set; }
        public int HengTwo { get; set; }
        public int ShuOne { get; set; }
        public int ShuTwo { get; set; }

        public int FrontOne { get; set; }
        public int Csb { get; set; }
        public int FrontTwo { get; set; }

        public int BackOne { get; set; }
        public int BackTwo { get; set; }
        public string Down { get; set; }
        public string Ches { get; set; }

        public int ErroNum { get; set; }

        /// <summary>
        /// Base texts of the PLC indicator labels, keyed by control name, captured once in
        /// ControlInit; ProcessPlcValueChanged rebuilds each label from its base text so repeated
        /// updates never stack suffixes.
        /// </summary>
        public Dictionary<string, string> PlcLabel { get; set; }

        private CSBtnSaveInfo CsBtn;

        /// <summary>
        /// Button configuration rows shared by UpdateBtnToPanel, both PLC mouse handlers and
        /// btnStuts; each lookup finds a row by the button's Name, so the rows loaded here must
        /// match the buttons built from them.
        /// </summary>
        private DataTable dtBtnInfo;
        /// <summary>
        /// 界面调整
        /// </summary>
        public FrmShowHostTwo()
        {
            // Any exception while building the form or loading configuration is logged and the
            // form still opens with whatever was set before the failure.
            try
            {
                // InitializeComponent must run first, because loadCamera and LoadBtnInfo below
                // write to the designer's controls and fields.
                InitializeComponent();
                dtBtnInfo = new DataTable();
                CsBtn = new CSBtnSaveInfo();
                Asc = new AutoSizeFormClass();
                CamPlay = new CameraPlay();
                CsLane = new CSlane();
                Orderinfo = new ToolContrlibary.TwoOrderInfo();
                HadwareInfo = new ToolContrlibary.TwoHardWareInfo();
                BtnMode = new ToolContrlibary.TwoBtnOperModel();
                PlcInfo = new ToolContrlibary.TwoPlcInfo();
                BtnDing = new ToolContrlibary.DingButton();
                // Lane system configuration is loaded before the camera and button loads that
                // follow, and before Form1_Load reads the lane's static credentials and relay
                // commands.
                CsLane.LoadsysConfig();
                //加载通道
                loadCamera();
                // Builds the button panel now, so pb_buttoninfo already holds its buttons when the
                // form is first laid out.
                LoadBtnInfo();
                // Created last; it is only read from ControlInit onwards, which runs in Form1_Load
                // after the constructor has finished.
                PlcLabel = new Dictionary<string, string>();
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message.ToString()+"18");
            }
        }

        /// <summary>
        /// Reads the button rows for this lane and lays them out on pb_buttoninfo; with no rows the
        /// panel keeps its designer content, and any exception leaves it as far as it got.
        /// </summary>
        private void LoadBtnInfo()
        {
            try
            {
                // The returned table replaces the empty one from the constructor and is kept in
                // dtBtnInfo for the mouse handlers and btnStuts.
                dtBtnInfo = CsBtn.SelectFLBtnInfoByRoadID();
                //如果返回按钮不为""
                if (dtBtnInfo.Rows.Count > 0)
                {
                    // Both layout numbers come from the first row only. The btnRowNumber value is
                    // passed as the column count argument of UpdateBtnToPanel, and btnNumber as
                    // the total button count.
                    int btnRowNumber = int.Parse(dtBtnInfo.Rows[0]["btnRowNumber"].ToString());
                    int btnNumber = int.Parse(dtBtnInfo.Rows[0]["btnNumber"].ToString());
                    UpdateBtnToPanel(pb_buttoninfo, btnNumber, btnRowNumber, dtBtnInfo);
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
        /// Loads the four camera entries in order into one shared DeviceHelper, copying each IP as
        /// it is read; the first entry that fails to load shows a message and stops, so the cameras
        /// after it are left unassigned.
        /// </summary>
        private void loadCamera()
        {
            _DeviceHelper = new DeviceHelper();
            //获取库下摄像头参数
            if (LoadConfig.loadDevices(_DeviceHelper, DeviceType.kxCAM1))
            {
                this.Cam1Ip = _DeviceHelper.Ip;
                // Every successful branch overwrites CamPort, so after the method the field holds
                // the port of the last camera loaded, and Form1_Load uses that one port for all
                // four streams.
                this.CamPort = _DeviceHelper.Port;
            }
            else
            {
                this.Cam1Ip = "";
                MessageBox.Show("库下摄像头未配置，请先配置");
                return;
            }
            //获取库下摄像头参数
            if (LoadConfig.loadDevices(_DeviceHelper, DeviceType.kxCAM2))
            {
                this.Cam2Ip = _DeviceHelper.Ip;
                this.CamPort = _DeviceHelper.Port;
            }
            else
            {
                this.Cam2Ip = "";
                MessageBox.Show("库下摄像头未配置，请先配置");
                return;
            }
            //获取库下摄像头参数
            if (LoadConfig.loadDevices(_DeviceHelper, DeviceType.kxCAM3))
            {
                this.Cam3Ip = _DeviceHelper.Ip;
                this.CamPort = _DeviceHelper.Port;
            }
            else
            {
                this.Cam3Ip = "";
                MessageBox.Show("库下摄像头未配置，请先配置");
                return;
            }
            //获取库下摄像头参数
            if (LoadConfig.loadDevices(_DeviceHelper, DeviceType.kxCAM4))
            {
                this.Cam4Ip = _DeviceHelper.Ip;
                this.CamPort = _DeviceHelper.Port;
            }
            else
            {
                this.Cam4Ip = "";
                // The fourth camera is the last one, so it needs no early return.
                MessageBox.Show("库下摄像头未配置，请先配置");
            }

        }


        /// <summary>
        /// 更新按钮块
        /// </summary>
        /// <param name="mPanel"></param>
        /// <param name="btnNum"></param>
        /// <param name="btnNun_colums"></param>
        /// <param name="mBtnConfig"></param>
        public void UpdateBtnToPanel(Panel mPanel, int btnNum, int btnNun_colums, DataTable mBtnConfig)
        {

            // Clearing first makes the method safe to call again: a rebuild replaces the old
            // buttons instead of stacking new ones on top.
            mPanel.Controls.Clear();
            int btnNun_rows;//数据库配置行
            double f_btnNun_rows = (double)btnNum / btnNun_colums;
            // Rows are rounded up so a partly filled last row still gets a pass: 5 buttons in 2
            // columns is 2.5, giving 3 rows.
            btnNun_rows = (int)Math.Ceiling(f_btnNun_rows);

            for (int i = 0; i < btnNun_rows; i++)
            {
                for (int j = 0; j < btnNun_colums; j++)
                {
                    try
                    {
                        // Cell (i, j) maps to row i * columns + j of the table in reading order;
                        // cells past the last table row are skipped, so the grid may end with
                        // empty cells.
                        if (i * btnNun_colums + j < mBtnConfig.Rows.Count)
                        {

                            string btnName = mBtnConfig.Rows[i * btnNun_colums + j]["btnName"].ToString();
                            string btnText = mBtnConfig.Rows[i * btnNun_colums + j]["btnText"].ToString();
                            // The background image path is taken from the btnBackImage column, and
                            // the btnPointspec and btnPointdz columns decide the layout case and
                            // whether PLC handlers are attached.
                            string btnAction = mBtnConfig.Rows[i * btnNun_colums + j]["btnBackImage"].ToString();
                            string btnType = mBtnConfig.Rows[i * btnNun_colums + j]["btnPointspec"].ToString();
                            string btnModel = mBtnConfig.Rows[i * btnNun_colums + j]["btnPointdz"].ToString();

                            Button FMRun = new Button()
                            {
                                Name = btnName,
                                Text = btnText,

                            };
                            FMRun.FlatStyle = FlatStyle.Standard;
                            // A background image is set only for a non-empty path that exists on
                            // disk; otherwise the button keeps the default look.
                            if (!string.IsNullOrEmpty(btnAction))
                            {
                                //图标文件
                                if (File.Exists(btnAction))
                                {
                                    FMRun.BackgroundImage = Image.FromFile(btnAction);
                                }
                            }

                            // Layout case for btnPointdz "0" and btnPointspec "2". The panel is
                            // divided into one more cell than there are columns and rows, and the
                            // leftover space is shared as equal gaps. At the designer size of 132
                            // by 311 with 2 columns and 3 rows: width 132 / 3 = 44, height 311 / 4
                            // = 77, horizontal gap (132 - 88) / 3 = 14, vertical gap (311 - 231) /
                            // 4 = 20; the first button sits at (14, 20) and the one to its right
                            // at (72, 20).
                            if (btnModel.Equals("0") && btnType.Equals("2"))
                            {
                                //package

                                int dtwith = mPanel.Width / (btnNun_colums + 1);
                                // All sizes here use integer division, so fractions are dropped
                                // before the gaps are worked out, and the remainder ends up at the
                                // right and bottom edges.
                                int dtheight = mPanel.Height / (btnNun_rows + 1);

                                int widthSpace = (mPanel.Width - dtwith * btnNun_colums) / (btnNun_colums + 1);
                                int heightSpace = (mPanel.Height - btnNun_rows * dtheight) / (btnNun_rows + 1);
                                FMRun.Width = dtwith;
                                FMRun.Height = dtheight;
                                FMRun.BackgroundImageLayout = ImageLayout.Stretch;
                                FMRun.Location = new System.Drawing.Point(widthSpace * (j + 1) + dtwith * j, heightSpace * (i +1) + dtheight * i);
                                // The font size is a fifth of the button height, so 77 pixels
                                // gives 15.4 points.
                                FMRun.Font = new System.Drawing.Font("微软雅黑", FMRun.Height * 0.2f);
                                FMRun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                FMRun.BackColor = Color.FromArgb(224, 224, 224);

                                
                            }
                            else if(btnModel.Equals("0") && btnType.Equals("1"))
                            {
                                //package
                                int dtwith = mPanel.Width / (btnNun_colums + 1) / btnNun_colums;
                                // In this case the cell width and height are each divided again by
                                // the column count; with 2 columns at the designer size the width
                                // is 132 / 3 / 2 = 22 and the height 311 / 4 / 2 = 38.
                                int dtheight = mPanel.Height / (btnNun_rows + 1) /btnNun_colums;

                                int widthSpace = (mPanel.Width - dtwith * btnNun_colums) / (btnNun_colums + 1);
                                // The gaps follow the same formula as the first case, now using
                                // the smaller cell sizes.
                                int heightSpace = (mPanel.Height - btnNun_rows * dtheight) / (btnNun_rows + 1);
                                FMRun.Width = dtwith;
                                FMRun.Height = dtheight;
                                FMRun.FlatAppearance.BorderSize = 0;
                                FMRun.Location = new System.Drawing.Point(widthSpace * (j + 1) + dtwith * j, heightSpace * (i + 1) + dtheight * i);
                                FMRun.Font = new System.Drawing.Font("微软雅黑", FMRun.Height * 0.3f);
                                FMRun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                FMRun.FlatStyle = FlatStyle.Standard;
                                FMRun.BackColor = Color.FromArgb(224, 224, 224);
                            }
                            else if(btnModel.Equals("1") && btnType.Equals("1"))
                            {
                                //电机
                                int dtwith = mPanel.Width / (btnNun_colums + 1);
                                int dtheight = mPanel.Height / (btnNun_rows + 1);

                                int widthSpace = (mPanel.Width - dtwith * btnNun_colums) / (btnNun_colums + 1);
                                int heightSpace = (mPanel.Height - btnNun_rows * dtheight) / (btnNun_rows + 1);
                                FMRun.Width = dtwith;
                                FMRun.Height = dtheight;
                                FMRun.Location = new System.Drawing.Point(widthSpace * (j + 1) + dtwith * j, heightSpace * (i + 1) + dtheight * i);
                                // Press and release are wired as a pair, so each press that writes
                                // "1" is followed by a release that writes "0" to the same point.
                                FMRun.MouseDown += new MouseEventHandler(btn_FMControlMousedown_click);
                                FMRun.MouseUp += new MouseEventHandler(btn_FMControlMouseUp_click);
                                FMRun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                FMRun.FlatAppearance.BorderSize = 0;
                                FMRun.BackColor = Color.FromArgb(224, 224, 224);
                                FMRun.Font = new System.Drawing.Font("微软雅黑", FMRun.Height * 0.3f);
                            }
                            // This line runs for every button after the case blocks, so every
                            // button finishes with a fixed 12-point bold font.
                            FMRun.Font = new System.Drawing.Font("微软雅黑", 12, FontStyle.Bold);

                            FMRun.FlatStyle = FlatStyle.Standard;
                            // A row that throws while being read or laid out is caught for that
                            // cell only; the loops carry on with the next cell.
                            mPanel.Controls.Add(FMRun);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Press handler for the PLC buttons: it turns the button dark green and writes "1" to the
        /// point found in dtBtnInfo under the button's Name.
        /// </summary>
        private void btn_FMControlMousedown_click(object sender, EventArgs e)
        {
            try
            {
                Button btnsender = (Button)sender;
                btnsender.BackColor = Color.DarkGreen;
                //按下执行动作
                string plcaddres = "";
                int btnChannel = 0;                     //通道
                int type = 0;                           //类型
                string btnName = "";                    //按钮名称
                string btnActive = "";                  //事件状态

                //获取按下动作指令
                CsBtn.btnCmdGet(dtBtnInfo, btnsender.Name,"btnPointaddress", "btnPointspec","btnPointdz",
                    out plcaddres, out btnChannel, out type);
                // An empty address or a channel of zero means no usable command was found, so
                // nothing is written and the button only changes color.
                if (plcaddres != "" && btnChannel != 0)
                {
                    CsBtn.btnGetBtnName(dtBtnInfo, PontType.Sding,out btnName, out btnActive);

                    // The value "1" is held for as long as the button is down;
                    // btn_FMControlMouseUp_click later writes "0" to the same address and channel.
                    CsLane._Plc.BtnWriteNum(plcaddres, btnChannel, "1");
                    Log.WriteLog("按下:" + plcaddres.ToString() + "发送1");
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("写入料尖数据异常" + ex.ToString());
            }

        }

        /// <summary>
        /// Release handler: it restores the button's normal gray and writes "0" to the same point
        /// the press handler wrote "1" to; any exception is swallowed.
        /// </summary>
        private void btn_FMControlMouseUp_click(object sender, EventArgs e)
        {
            try
            {
                Button btnsender = (Button)sender;
                btnsender.BackColor = Color.FromArgb(224, 224, 224);
                string plcaddres = "";
                int btnChannel = 0;                     //通道
                int type = 0;                           //类型
               
                //抬起执行指令
                CsBtn.btnCmdGet(dtBtnInfo, btnsender.Name, "btnPointaddress", "btnPointspec", "btnPointdz",out plcaddres, out btnChannel, out type);
                // The same lookup and the same empty-address or zero-channel check as the press
                // handler, so a point is only cleared when the press could also have set it.
                if (plcaddres != "" && btnChannel != 0)
                {
                    CsLane._Plc.BtnWriteNum(plcaddres,btnChannel, "0");

                    Log.WriteLog("抬起:" + plcaddres.ToString() + "发送0");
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
        /// Places the four user controls into their host panels, sizes each to fill its panel, and
        /// records the PLC label base texts; everything is skipped if Orderinfo is null.
        /// </summary>
        private void ControlInit()
        {
            if (Orderinfo != null)
            {
                this.pl_showorder.Controls.Add(Orderinfo);
                Orderinfo.Width = this.pl_showorder.Width;
                Orderinfo.Height = this.pl_showorder.Height;

                this.pl_hardwateinfo.Controls.Add(this.HadwareInfo);
                HadwareInfo.Width = this.pl_hardwateinfo.Width;
                HadwareInfo.Height = this.pl_hardwateinfo.Height;

                this.pb_btnding.Controls.Add(this.BtnDing);
                BtnDing.Width = this.pb_btnding.Width;
                BtnDing.Height = this.pb_btnding.Height;

                this.pl_plcinfo.Controls.Add(this.PlcInfo);
                PlcInfo.Width = this.pl_plcinfo.Width;
                PlcInfo.Height = this.pl_plcinfo.Height;

                // ContainsKey keeps the first text for a repeated name and lets this loop run
                // again without throwing on keys that already exist.
                for (int i = 0; i < PlcInfo.Controls.Count; i++)
                {
                    if (!PlcLabel.ContainsKey(PlcInfo.Controls[i].Name))
                    {
                        PlcLabel.Add(PlcInfo.Controls[i].Name, PlcInfo.Controls[i].Text);
                    }
                }

                System.Console.Write("test");
            }
        }

        /// <summary>
        /// Form start-up: lays out child controls, starts the camera streams, snapshots sizes,
        /// starts the lane service and subscribes to its events, then minimizes the window.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                ControlInit();
                CamPlay.InitCamerLoation(pb_camerone, pb_cameratwo, pb_camerathree,pb_camerafour);
                CamPlay.initPanelLoation(pb_camerainfo);

                // Camera start-up has its own try, so a stream or port parse failure does not stop
                // the service start and event subscriptions below it.
                try
                {
                    // Each camera plays only when its IP is non-empty; all four share CamPort and
                    // the lane's static user name and password.
                    if (Cam1Ip != "")
                    {
                        CamPlay.PlayCamera(Cam1Ip, int.Parse(CamPort), CSlane.UserName, CSlane.Password, pb_camerone);
                    }
                    if (Cam2Ip != "")
                    {
                        CamPlay.PlayCamera(Cam2Ip, int.Parse(CamPort), CSlane.UserName, CSlane.Password, pb_cameratwo);
                    }
                    if (Cam3Ip != "")
                    {
                        CamPlay.PlayCamera(Cam3Ip, int.Parse(CamPort), CSlane.UserName, CSlane.Password, pb_camerathree);
                    }
                    if (Cam4Ip != "")
                    {
                        CamPlay.PlayCamera(Cam4Ip, int.Parse(CamPort), CSlane.UserName, CSlane.Password, pb_camerafour);
                    }
                }
                catch (Exception)
                {
                }
                Asc.ControllInitializeSize(this);

                // StartService runs on a thread-pool thread so Load returns straight away; its
                // events are therefore raised off the UI thread, which is why the handlers below
                // call Invoke.
                Task.Run(() => CsLane.StartService());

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
                CsLane.ClearChanged += this.ProcessClearInfoValueChanged;
                CsLane.ViewChage += this.ViewChange;
                CsLane.TareValueChanged += TareWeightChanged;
                CsLane.GrossValueChanged += GrossWeightChanged;
                // The lift button's press and release drive the relay through dingDown and dingUp
                // rather than through the PLC.
                BtnDing.button1.MouseDown += new MouseEventHandler(this.dingDown);
                BtnDing.button1.MouseUp += new MouseEventHandler(this.dingUp);

                // The form finishes loading minimized; the service and streams keep running while
                // it is minimized.
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception)
            {
            }
        }

        private void Btn_CheckTare_Click(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception)
            {
            }
        }

        private void Btn_SbCamera_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 顶升按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dingDown(object sender, MouseEventArgs e)
        {
            try
            {
                Button btnsender = (Button)sender;
                btnsender.BackColor = Color.DarkGreen;
                if (CSlane.u1 != "")
                {
                    CsLane._Jdq.Write(CSlane.u1);
                }
                if (CSlane.u2 != "")
                {
                    CsLane._Jdq.Write(CSlane.u2);
                }
                if (CSlane.u3 != "")
                {
                    CsLane._Jdq.Write(CSlane.u3);
                }
                if (CSlane.u4 != "")
                {
                    CsLane._Jdq.Write(CSlane.u4);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Release counterpart of dingDown: it restores the transparent background and writes the
        /// d1 to d4 commands in order, skipping empty ones.
        /// </summary>
        private void dingUp(object sender, MouseEventArgs e)
        {
            try
            {
                Button btnsender = (Button)sender;
                btnsender.BackColor = Color.Transparent;
                if (CSlane.d1 != "")
                {
                    CsLane._Jdq.Write(CSlane.d1);
                }
                if (CSlane.d2 != "")
                {
                    CsLane._Jdq.Write(CSlane.d2);
                }
                if (CSlane.d3 != "")
                {
                    CsLane._Jdq.Write(CSlane.d3);
                }
                if (CSlane.d4 != "")
                {
                    CsLane._Jdq.Write(CSlane.d4);
                }
            }
            catch (Exception)
            {
            }
        }

      
        /// <summary>
        /// 手动状态切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 自动状态切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
        /// Enables or disables each button on pb_buttoninfo whose lookup in dtBtnInfo returns "1"
        /// and channel 1: hand mode enables it, auto mode disables it, and any other mode string
        /// leaves it as it is.
        /// </summary>
        private void btnStuts(string model)
        {
            for (int i = 0; i < this.pb_buttoninfo.Controls.Count; i++)
            {
                string strbtnType = string.Empty;
                int btnChannel = 0;
                //获取动作指令
                CsBtn.btnCmdGet(dtBtnInfo, pb_buttoninfo.Controls[i].Name, "btnPointdz", "btnPointspec",out strbtnType, out btnChannel);
                if (strbtnType.Equals("1") && btnChannel == 1)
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
                else
                {

                }
            }
        }


        /// <summary>
        /// Shows the new tare in the order panel and in the status box, using the ASCII colon form
        /// that GrossWeightChanged splits on.
        /// </summary>
        private void TareWeightChanged(CSlane cSlane)
        {
            try
            {
                // Only a call from another thread reaches the update; when the event is raised on
                // the UI thread this handler does nothing.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        Orderinfo.lb_tareWeight.Text = "皮  重:   " + cSlane.TareWeight.ToString();
                        tb_sysInfo.Text = "皮  重:   " + cSlane.TareWeight.ToString();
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

        private void GrossWeightChanged(CSlane cSlane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        Orderinfo.lb_grossWeight.Text = "毛  重:   " + cSlane.GrossWeight.ToString();
                        // Net weight is parsed back out of the two label texts, taking the part
                        // after the colon: the ASCII ':' written by TareWeightChanged and the line
                        // above, or the full-width '：' written by the weight and clear handlers.
                        // A label with no number after it throws, and the exception is logged.
                        // Example: "毛  重:   40.5" and "皮   重：12.3" give 40.5 - 12.3 = "28.20".
                        Orderinfo.lb_jWeight.Text = "净  重:   " + ((float.Parse(Orderinfo.lb_grossWeight.Text.Split(new char[]{ ':', '：' })[1]) - float.Parse(Orderinfo.lb_tareWeight.Text.Split(new char[]{ ':', '：' })[1])).ToString("F2"));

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
        /// Marshals onto the UI thread with an empty action, so it changes nothing on screen.
        /// </summary>
        private void ViewChange(CSlane cSlane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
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
        /// Updates PLC indicators from a value of the form address:status; the material-height
        /// point also feeds the hardware panel, and any label named after the address is rebuilt
        /// from its base text in PlcLabel.
        /// </summary>
        private void ProcessPlcValueChanged(CSlane cslan)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        try
                        {
                            string plcinfo = cslan.PlcValue.ToString();
                            // The text is split on ':' and only the first two parts are used; a
                            // value with no colon throws at the index, and the inner catch drops
                            // that update.
                            string addres = cslan.PlcValue.Split(new char[] { ':' })[0].ToString();
                            string status = cslan.PlcValue.Split(new char[] { ':' })[1].ToString();

                            if (addres.Equals(PontType.MatterHeight))
                            {
                                HadwareInfo.MatterHeight.Text = "料    尖:" + status.ToString();
                            }

                            for (int i = 0; i < PlcInfo.Controls.Count; i++)
                            {
                                if (PlcInfo.Controls[i].Name.Equals(addres))
                                {
                                    if (PlcLabel.ContainsKey(addres))
                                    {
                                        // Status "0" restores the plain base text, "1" appends 有,
                                        // and anything else is appended as is; with base text "X",
                                        // status "1" gives "X有" and status "7" gives "X7".
                                        if (status.Equals("0"))
                                        {
                                            PlcInfo.Controls[i].Text = PlcLabel[addres] == null ? "" : (PlcLabel[addres].ToString());
                                        }
                                        else if (status.Equals("1"))
                                        {
                                            PlcInfo.Controls[i].Text = PlcLabel[addres] + "有";
                                        }
                                        else
                                        {
                                            PlcInfo.Controls[i].Text = PlcLabel[addres] + status;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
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
        /// Updates the vertical light curtain label on every third event only: the counter goes 1,
        /// 2, 3, the label is written on 3 and the counter returns to 0.
        /// </summary>
        private void ProcessShugsOneValueChanged(CSlane cslan)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        ShuOne++;
                        if (ShuOne % 3 == 0)
                        {
                            // ProcessWeightChanged also rewrites this label on every weight event,
                            // so the shown value follows whichever handler ran last.
                            HadwareInfo.lb_shugs.Text = "竖光栅：" + cslan.ShuguangshanOnelength;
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

        /// <summary>
        /// Same every-third-event throttle as the vertical curtain handler, applied to the
        /// horizontal curtain length.
        /// </summary>
        private void ProcessHgsOneValueChanged(CSlane cSlane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        HengOne++;
                        if (HengOne % 3 == 0)
                        {
                            HadwareInfo.lb_henggs.Text = "横光栅：" + cSlane.HeguangshanOnelength;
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
        /// <summary>
        /// Weight handler: it calls Invoke without checking InvokeRequired, so it also runs when
        /// raised on the UI thread. The order block is refreshed on every third event, and the live
        /// readings below it on every event.
        /// </summary>
        private void ProcessWeightChanged(CSlane cslan)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    WeightAdd++;

                    if (WeightAdd % 3 == 0)
                    {
                        // The order is shown only when order code, material, plate and preset
                        // weight are all non-empty and the scale reads above the minimum weight;
                        // otherwise the lane's order fields are reset.
                        if (cslan.OrderCode != null
                    && cslan.OrderCode != ""
                    && cslan.LaneStoneName != null
                    && cslan.LaneStoneName != ""
                    && cslan.CarNum != null
                    && cslan.CarNum != ""
                    && cslan.YzWight != null
                    && cslan.YzWight != ""
                    && cslan.Weight > cslan.Min_Weight)
                        {
                            Orderinfo.lb_order.Text = "单   号：" + cslan.OrderCode;
                            Orderinfo.lb_stone.Text = "料   类：" + cslan.LaneStoneName;
                            Orderinfo.lb_carcode.Text = "车   牌：" + cslan.CarNum;
                            Orderinfo.lb_yzweight.Text = "预   装：" + cslan.YzWight;

                            //获取皮重
                            if (float.Parse(cslan.TareWeight) > 0)
                            {
                                Orderinfo.lb_tareWeight.Text = "皮   重：" + cslan.TareWeight;
                                Orderinfo.lb_jWeight.Text = "净   重：" + (cslan.Weight - float.Parse(cslan.TareWeight)).ToString("F2");
                            }
                            else
                            {
                                Orderinfo.lb_tareWeight.Text = "皮   重：0";
                            }

                            //获取毛重
                            if (float.Parse(cslan.GrossWeight) > 0)
                            {
                                Orderinfo.lb_grossWeight.Text = "毛   重：" + cslan.GrossWeight;
                            }
                            else
                            {
                                Orderinfo.lb_grossWeight.Text = "毛   重：0";
                            }

                            //显示读卡信息
                            if (cslan.CardNum != null)
                            {
                                HadwareInfo.lb_cardInfo.Text = "刷    卡:" + cslan.CardNum;
                            }
                            //显示扫码信息
                            if (cslan.EvmStr != null)
                            {
                                HadwareInfo.lb_sminfo.Text = "扫    码:" + cslan.EvmStr;
                            }

                            //显示车辆长宽高
                            HadwareInfo.lb_carlength.Text = "车    长:" + cslan.LengthCar;
                            HadwareInfo.lb_carwidth.Text = "车    宽:" + cslan.WidthCar;
                            HadwareInfo.lb_carheight.Text = "车    高:" + cslan.HeightCar;
                            //显示料尖
                            if (cslan.Ches != null)
                            {
                                HadwareInfo.MatterHeight.Text = "料    尖:" + cslan.Ches;
                            }
                        }

                        else
                        {
                            // Clearing writes back into the lane object itself, not only the
                            // labels, so later readers of these lane fields see the defaults:
                            // empty text, "0" strings and zero sizes.
                            cslan.OrderCode = "";
                            cslan.LaneStoneName = "";
                            cslan.CarNum = "";
                            cslan.YzWight = "0";
                            cslan.TareWeight = "0";
                            cslan.GrossWeight = "0";
                            cslan.JzWeight = 0;
                            cslan.LengthCar = 0;
                            cslan.WidthCar = 0;
                            cslan.HeightCar = 0;
                            cslan.Ches = "0";
                            cslan.EvmStr = "0";
                            cslan.PlateNumBer = "";

                            Orderinfo.lb_order.Text = "单   号：";
                            Orderinfo.lb_stone.Text = "料   类：";
                            Orderinfo.lb_carcode.Text = "车   牌：";
                            Orderinfo.lb_yzweight.Text = "预   装：";
                            Orderinfo.lb_tareWeight.Text = "皮   重：";
                            Orderinfo.lb_grossWeight.Text = "毛   重：";
                            Orderinfo.lb_jWeight.Text = "净   重：";
                        }
                        // Reset only on the third event, so the count restarts from zero after
                        // every order check, shown or cleared.
                        WeightAdd = 0;
                    }

                    // These live readings are written on every call, not throttled, using ASCII
                    // colons.
                    Orderinfo.lb_weight.Text = "地磅:" + cslan.Weight;
                    HadwareInfo.lb_henggs.Text = "横光栅:" + cslan.HeguangshanOnelength;
                    HadwareInfo.lb_shugs.Text = "竖光栅:" + cslan.ShuguangshanOnelength;

                    HadwareInfo.lb_frontcj.Text = "前测距:" + cslan.FrontOneDis;
                    HadwareInfo.lb_backcj.Text = "后测距:" + cslan.BackOneDis;

                    //最小重量
                    HadwareInfo.lb_weight.Text = "关阀值:" + cslan.Min_Weight;
                }));
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows the card number in the hardware panel; a null CardNum throws on ToString and the
        /// exception is swallowed.
        /// </summary>
        private void ProcessCardChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {

                        HadwareInfo.lb_cardInfo.Text = "刷    卡:" + cslane.CardNum.ToString();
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

        private void ProcessCamerChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        // Image.FromFile keeps the file open while the image is shown, so the
                        // previous image is disposed once the new one is in place. A missing or
                        // unreadable file throws and is swallowed, and the previous image stays.
                        Image last = pb_camerathree.Image;
                        pb_camerathree.Image = Image.FromFile(cslane.Cameraimg);
                        if (last != null) last.Dispose();
                        pb_camerathree.SizeMode = PictureBoxSizeMode.StretchImage;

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
        /// Shows the error text in red in the status box. The color is set after the helper runs,
        /// so red is the color that remains whatever the helper applied.
        /// </summary>
        private void ProcessErroChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        tb_sysInfo.Text = cslane.ErroInfo;
                        UiHelper.TextBoxColorFont(tb_sysInfo);
                        tb_sysInfo.Text = cslane.ErroInfo;
                        tb_sysInfo.ForeColor = System.Drawing.Color.Red;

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
        /// Reads the plate from the form's own lane field rather than the event argument; text that
        /// contains 车牌 is taken as a failed read and a retry message is shown instead.
        /// </summary>
        private void PlateNumbeChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (CsLane.PlateNumBer.Contains("车牌"))
                        {
                            tb_sysInfo.Text = "车牌未识别到，请重试";
                        }
                        else
                        {
                            tb_sysInfo.Text = "车牌号:" + CsLane.PlateNumBer.ToString();
                            UiHelper.TextBoxColorFont(tb_sysInfo);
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

        private void PlateNumberPathChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        //本地显示
                        if (cslane.PlateNumberImagePath != null)
                        {
                            // A null path leaves the current picture in place. The image file
                            // stays open while it is shown, and the previous one is disposed.
                            Image last = pb_camerafour.Image;
                            pb_camerafour.Image = Image.FromFile(cslane.PlateNumberImagePath);
                            if (last != null) last.Dispose();
                            pb_camerafour.SizeMode = PictureBoxSizeMode.StretchImage;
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
        /// Shows the scan code; a null EvmStr throws on ToString and that update is swallowed.
        /// </summary>
        private void ProcessEvmChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        HadwareInfo.lb_sminfo.Text = "扫     码:" + cslane.EvmStr.ToString();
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
        /// Reads light-curtain states out of the relay status string. For each configured key it
        /// skips three characters from the start of the key, reads five, and checks for "True".
        /// </summary>
        private void ProcessJDQvalueChanged(CSlane cslane)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    //后光幕判断
                    if (CSlane.Laser1Screen != "")
                    {
                        // Example: for the status "K1:True,K2:False" and key "K1", IndexOf gives
                        // 0, the read starts at 3, and the five characters "True," contain True. A
                        // key that is not found gives -1, so the read starts at position 2.
                        int index = cslane.JDQvalue.IndexOf(CSlane.Laser1Screen) + 3;
                        // Substring throws if fewer than five characters remain; the outer catch
                        // then skips this check and every check after it in the same call.
                        string valuex = cslane.JDQvalue.Substring(index, 5);
                        if (valuex.Contains("True"))
                        {
                            HadwareInfo.lb_backgm.Text = "后光幕:遮挡";
                        }
                        else
                        {
                            HadwareInfo.lb_backgm.Text = "后光幕:";
                        }
                    }

                    //前光幕判断
                    if (CSlane.Laser2Screen != "")
                    {
                        int index = cslane.JDQvalue.IndexOf(CSlane.Laser2Screen) + 3;
                        string valuex = cslane.JDQvalue.Substring(index, 5);

                        if (valuex.Contains("True"))
                        {
                            HadwareInfo.lb_frontgm.Text = "前光幕:遮挡";
                        }
                        else
                        {
                            HadwareInfo.lb_frontgm.Text = "前光幕:";
                        }
                    }

                    //后光车判断
                    if (CSlane.Laser3Screen != "")
                    {
                        int index = cslane.JDQvalue.IndexOf(CSlane.Laser3Screen) + 3;
                        string valuex = cslane.JDQvalue.Substring(index, 5);
                        // Laser1 and Laser3 both write the back label, and Laser2 and Laser4 both
                        // write the front label, so when both keys of a pair are set the later
                        // check decides what is shown.
                        if (valuex.Contains("True"))
                        {
                            HadwareInfo.lb_backgm.Text = "后光幕:遮挡";
                        }
                        else
                        {
                            HadwareInfo.lb_backgm.Text = "后光幕:";
                        }
                    }

                    //前光车判断
                    if (CSlane.Laser4Screen != "")
                    {
                        int index = cslane.JDQvalue.IndexOf(CSlane.Laser4Screen) + 3;
                        string valuex = cslane.JDQvalue.Substring(index, 5);

                        if (valuex.Contains("True"))
                        {
                            HadwareInfo.lb_frontgm.Text = "前光幕:遮挡";
                        }
                        else
                        {
                            HadwareInfo.lb_frontgm.Text = "前光幕:";
                        }
                    }

                }));
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Front distance label with the same every-third-event throttle; the weight handler also
        /// writes this label on each of its calls.
        /// </summary>
        private void ProcessFrontOneValueChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        FrontOne++;
                        if (FrontOne % 3 == 0)
                        {
                            HadwareInfo.lb_frontcj.Text = "前测距:" + cslane.FrontOneDis;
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
        /// Back distance label with the same every-third-event throttle as the front one.
        /// </summary>
        private void ProcessBackOneValueChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        BackOne++;
                        if (BackOne % 3 == 0)
                        {
                            HadwareInfo.lb_backcj.Text = "后测距:" + cslane.BackOneDis;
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
        /// Blanks the order fields and the vehicle size and material-height labels using the
        /// full-width colon forms; the lane object's own fields are left untouched.
        /// </summary>
        private void ProcessClearInfoValueChanged(CSlane cslane)
        {
            try
            {

                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        //基本信息
                        Orderinfo.lb_order.Text = "单   号：";
                        Orderinfo.lb_stone.Text = "料   类：";
                        Orderinfo.lb_carcode.Text = "车   牌：";
                        Orderinfo.lb_yzweight.Text = "预   装：";
                        Orderinfo.lb_tareWeight.Text = "皮   重：";
                        Orderinfo.lb_grossWeight.Text = "毛   重：";
                        Orderinfo.lb_jWeight.Text = "净   重：";

                        //硬件信息
                        HadwareInfo.lb_carlength.Text = "车    长:";
                        HadwareInfo.lb_carwidth.Text = "车    宽:";
                        HadwareInfo.lb_carheight.Text = "车    高:";
                        HadwareInfo.MatterHeight.Text = "料    尖:";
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
        /// 成功信息变更
        /// </summary>
        /// <param name="cslane"></param>
        private void ProcessOkValueChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        tb_sysInfo.Text = cslane.OkInfo;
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
        /// 警告信息变更
        /// </summary>
        /// <param name="cslane"></param>
        private void ProcessWarnValueChanged(CSlane cslane)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        tb_sysInfo.Text = "警告信息:" + cslane.WarnInfo.ToString();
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
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmShowHostTwo_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                CsLane._LedConn.Write("系统提示您,该车道已关闭,请勿上车,,1");

                CsLane.StopService();
                Application.Exit();
                // Environment.Exit ends the process at once with code 0, so nothing after it runs
                // and other forms and threads do not get to finish.
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 退出事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CsLane.StopService();
                Application.Exit();
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 重启事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 重启ReStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Restart closes the forms before it starts the new instance, and the closing
                // handler ends the process, so it is taken off first. StopService also ends the
                // process, so it runs once the new instance has been started.
                this.FormClosing -= FrmShowHostTwo_FormClosing;
                Application.Restart();
                CsLane.StopService();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 系统设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 系统设置OptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            login frmlogin = new login(CsLane);
            frmlogin.ShowDialog();
        }


        /// <summary>
        /// Rescales every control through the scaling helper whenever the form size changes.
        /// </summary>
        private void FrmShowHostTwo_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // InitializeComponent sets ClientSize, which can raise SizeChanged before the
                // constructor has created Asc, so the null check skips that early call.
                if (Asc == null)
                {
                    return;
                }
                Asc.controlAutoSize(this);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Each camera view passes its table index in reading order: one at 0, two at 1, three at
        /// 2, four at 3, matching the cells (0,0), (1,0), (0,1) and (1,1) of tableLayoutPanel1.
        /// </summary>
        private void pb_camerone_Click(object sender, EventArgs e)
        {
            CamPlay.CamerRec(pb_camerone, 0, pb_camerainfo, tableLayoutPanel1);
        }

        private void pb_cameratwo_Click(object sender, EventArgs e)
        {
            CamPlay.CamerRec(pb_cameratwo, 1, pb_camerainfo, tableLayoutPanel1);
        }

        private void pb_camerathree_Click(object sender, EventArgs e)
        {
            CamPlay.CamerRec(pb_camerathree, 2, pb_camerainfo, tableLayoutPanel1);
        }

        private void pb_camerafour_Click(object sender, EventArgs e)
        {
            CamPlay.CamerRec(pb_camerafour, 3, pb_camerainfo, tableLayoutPanel1);
        }

        private void 快速设置FToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void pb_camerafive_Click(object sender, EventArgs e)
        {

        }

        private void pb_camerasix_Click(object sender, EventArgs e)
        {

        }

        private void pb_cameraserven_Click(object sender, EventArgs e)
        {

        }

        private void pb_cameraeight_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the supply settings dialog modally, sharing the same lane object as the settings
        /// dialog.
        /// </summary>
        private void 补料设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SuppOption frmsupp = new SuppOption(CsLane);
            frmsupp.ShowDialog();
        }
    }
} 
