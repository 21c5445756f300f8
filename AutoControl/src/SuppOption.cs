/*
 * Builds a grid of buttons from a button-configuration table and keeps it in step with PLC values
 * on the lane passed to the constructor. On load, the form subscribes to the lane's value-change
 * event. LoadBtnInfo then fetches the table and lets UpdateBtnToPanel lay out the buttons, and
 * LoadPlcStatus paints every value the PLC currently holds. After that, ProcessPlcValueChanged
 * repaints one button per incoming "address:value" string, and pressing or releasing a writable
 * button sends values back through cslane._Plc. dtBtnInfo is the shared state all of these search
 * to map PLC addresses to button names and back, so it must be loaded before any lookup means
 * anything.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace AutoControl
{
    public partial class SuppOption : Form
    {
        /// <summary>
        /// The lane is the only link to the PLC. All reads (PlcGetValue, PlcValue) and writes
        /// (BtnWriteNum) go through it, and its event is subscribed in SuppOption_Load, not here.
        /// </summary>
        public SuppOption(CSlane lan)
        {           
            InitializeComponent();
            // Starts as an empty table and is replaced by the query result in LoadBtnInfo.
            dtBtnInfo = new DataTable();
            CsBtn = new CSBtnSaveInfo();
            cslane = lan;
            Asc = new AutoSizeFormClass();
        }

        /// <summary>
        /// Holds one row per button. It is read both to build the panel and by every btnCmdGet
        /// lookup in the status, event and mouse handlers.
        /// </summary>
        private DataTable dtBtnInfo;
        private CSBtnSaveInfo CsBtn;
        private CSlane cslane;
        private AutoSizeFormClass Asc;
        #region CODE Load
        /// <summary>
        /// 界面专用的方法
        /// </summary>
        /// <param name="mPanel"></param>
        /// <param name="btnNum"></param>
        /// <param name="btnNun_colums"></param>
        /// <param name="mBtnConfig"></param>
        public void UpdateBtnToPanel(Panel mPanel, int btnNum, int btnNun_colums, DataTable mBtnConfig)
        {
            // Rebuilding always starts from an empty panel, so calling this again replaces rather
            // than adds buttons.
            mPanel.Controls.Clear();//清除以前的显示 
            // Gives the number of grid rows, rounded up. For example, 10 buttons at 4 per row
            // gives ceiling(2.5) = 3 rows, with the last row half filled.
            int IcontrolsCount = (int)Math.Ceiling((double)btnNum / (double)btnNun_colums);
            for (int i = 0; i < IcontrolsCount; i++)
            {
                for (int j = 0; j < btnNun_colums; j++)
                {
                    try
                    {
                        // The cell index i * columns + j walks the table row-major. The check
                        // stops at the table's end, so a btnNumber larger than the row count never
                        // indexes past it. Table rows beyond rows × columns are never drawn.
                        if (i * btnNun_colums + j < mBtnConfig.Rows.Count)
                        {
                            string strName = mBtnConfig.Rows[i * btnNun_colums + j]["btnName"].ToString();
                            string strText = mBtnConfig.Rows[i * btnNun_colums + j]["btnText"].ToString();
                            string strImage = mBtnConfig.Rows[i * btnNun_colums + j]["btnBackImage"].ToString();
                            string strType = mBtnConfig.Rows[i * btnNun_colums + j]["btnPointspec"].ToString();
                            string strDz = mBtnConfig.Rows[i * btnNun_colums + j]["btnPointdz"].ToString();
                            // The control Name is set to btnName. Later lookups find the button by
                            // comparing control names with this value.
                            Button tempbtn = new Button() { Name = strName, Text = strText };
                            // Four layouts are chosen by btnPointdz ("0"/"1") and btnPointspec
                            // ("1"/"2"). Only dz "1" attaches the mouse handlers, so only those
                            // buttons write to the PLC. Any other combination leaves the button at
                            // its default size at position (0,0).
                            if (strDz.Equals("0") && strType.Equals("1"))
                            {
                                // Each button takes panel width / (columns + 1), which leaves one
                                // button's width to split into columns + 1 equal gaps. For
                                // example, width 981 and 4 columns gives BtnWidth 196 and MarginX
                                // (981 - 784) / 5 = 39, so column j = 1 sits at x = 39 × 2 + 196 =
                                // 274.
                                int BtnWidth = (mPanel.Width / (btnNun_colums + 1));
                                // The same scheme runs vertically. Height 582 with 3 rows gives
                                // BtnHeight 145 and MarginY (582 - 435) / 4 = 36.
                                int BtnHeight = mPanel.Height / (IcontrolsCount + 1);
                                int MarginX = (mPanel.Width - BtnWidth * btnNun_colums) / (btnNun_colums + 1);
                                int MarginY = (mPanel.Height - IcontrolsCount * BtnHeight) / (IcontrolsCount + 1);
                                tempbtn.Width = BtnWidth;
                                tempbtn.Height = BtnHeight;
                                tempbtn.FlatStyle = FlatStyle.Popup;
                                tempbtn.FlatAppearance.BorderSize = 0;
                                tempbtn.Location = new Point(MarginX * (j + 1) + BtnWidth * (j), MarginY * (i + 1) + BtnHeight * (i));
                                // This height-based font is overwritten by the fixed font set
                                // after the case blocks.
                                tempbtn.Font = new Font("微软雅黑", (float)(tempbtn.Height * 0.3));
                                tempbtn.TextAlign = ContentAlignment.MiddleCenter;
                            }
                            if (strDz.Equals("1") && strType.Equals("1"))
                            {
                                int BtnWidth = (mPanel.Width / (btnNun_colums + 1));
                                int BtnHeight = mPanel.Height / (IcontrolsCount + 1);
                                int MarginX = (mPanel.Width - BtnWidth * btnNun_colums) / (btnNun_colums + 1);
                                int MarginY = (mPanel.Height - IcontrolsCount * BtnHeight) / (IcontrolsCount + 1);
                                tempbtn.FlatStyle = FlatStyle.Popup;
                                tempbtn.Width = BtnWidth;
                                tempbtn.Height = BtnHeight;
                                tempbtn.BackgroundImageLayout = ImageLayout.Stretch;
                                tempbtn.Location = new Point(MarginX * (j + 1) + BtnWidth * (j), MarginY * (i + 1) + BtnHeight * (i));
                                // Press and release form a pair: MouseDown writes or sends, and
                                // MouseUp resets. Both handlers must stay attached together.
                                tempbtn.MouseDown += new MouseEventHandler(btn_FMControlMousedown_click);
                                tempbtn.MouseUp += new MouseEventHandler(btn_FMControlMouseUp_click);
                                tempbtn.TextAlign = ContentAlignment.MiddleCenter;
                                tempbtn.Font = new Font("微软雅黑", (float)(tempbtn.Height * 0.3));
                            }
                            if (strDz.Equals("0") && strType.Equals("2"))
                            {
                                int BtnWidth = (mPanel.Width / (btnNun_colums + 1));
                                int BtnHeight = mPanel.Height / (IcontrolsCount + 1);
                                int MarginX = (mPanel.Width - BtnWidth * btnNun_colums) / (btnNun_colums + 1);
                                int MarginY = (mPanel.Height - IcontrolsCount * BtnHeight) / (IcontrolsCount + 1);
                                tempbtn.Width = BtnWidth;
                                tempbtn.Height = BtnHeight;
                                tempbtn.FlatStyle = FlatStyle.Popup;
                                tempbtn.BackgroundImageLayout = ImageLayout.Stretch;
                                tempbtn.Location = new Point(MarginX * (j + 1) + BtnWidth * (j), MarginY * (i + 1) + BtnHeight * (i));
                                tempbtn.Font = new Font("微软雅黑", (float)(tempbtn.Height * 0.2));
                                tempbtn.TextAlign = ContentAlignment.MiddleCenter;
                            }
                            if (strDz.Equals("1") && strType.Equals("2"))
                            {
                                int BtnWidth = (mPanel.Width / (btnNun_colums + 1));
                                int BtnHeight = mPanel.Height / (IcontrolsCount + 1);
                                int MarginX = (mPanel.Width - BtnWidth * btnNun_colums) / (btnNun_colums + 1);
                                int MarginY = (mPanel.Height - IcontrolsCount * BtnHeight) / (IcontrolsCount + 1);
                                // The child textbox is named "tb" + button name, which is how the
                                // mouse-down handler finds the text to send. Status updates
                                // instead take the button's first child control, so this must stay
                                // the only child.
                                TextBox tempTb = new TextBox();
                                tempTb.Name = "tb" + strName;
                                tempTb.Parent = tempbtn;
                                tempbtn.FlatStyle = FlatStyle.Popup;
                                tempbtn.Width = BtnWidth;
                                tempbtn.Height = BtnHeight;
                                tempbtn.BackgroundImageLayout = ImageLayout.Stretch;
                                tempbtn.Location = new Point(MarginX * (j + 1) + BtnWidth * (j), MarginY * (i + 1) + BtnHeight * (i));
                                tempbtn.MouseDown += new MouseEventHandler(btn_FMControlMousedown_click);
                                tempbtn.MouseUp += new MouseEventHandler(btn_FMControlMouseUp_click);
                                // The textbox sits at the button's default top-left position and
                                // covers a third of its width. The caption is pushed to the bottom
                                // right so the two don't overlap.
                                tempbtn.TextAlign = ContentAlignment.BottomRight;
                                tempbtn.Font = new Font("微软雅黑", (float)(tempbtn.Height * 0.3));
                                tempTb.Width = tempbtn.Width / 3;
                            }
                            // This runs for every button and replaces any font set above. In
                            // practice all buttons use 12-point bold regardless of height.
                            tempbtn.Font = new Font("微软雅黑", (float)(12), FontStyle.Bold);
                            // Any exception for a cell is swallowed by the catch below, so a bad
                            // row only drops that one button.
                            mPanel.Controls.Add(tempbtn);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 载入按钮信息
        /// </summary>
        private void LoadBtnInfo()
        {
            try
            {
                // If the query returns no rows, UpdateBtnToPanel is not called and the panel keeps
                // whatever it already showed.
                dtBtnInfo = CsBtn.SelectBLBtnInfoByRoadID();
                if (dtBtnInfo.Rows.Count > 0)
                {
                    // Layout is read from the first row only. A non-numeric value throws and is
                    // logged, leaving the panel empty.
                    int btn_rownumber = int.Parse(dtBtnInfo.Rows[0]["btnRowNumber"].ToString());
                    // btnRowNumber is passed as the column count (buttons per row), and btnNumber
                    // as the total button count.
                    int btn_number = int.Parse(dtBtnInfo.Rows[0]["btnNumber"].ToString());
                    //第一个参数为panel名称，第二个参数为按钮个数，第三个参数为一行放几个按钮，第四个参数为数据库中按钮表数据。
                    UpdateBtnToPanel(PL_BL, btn_number, btn_rownumber, dtBtnInfo);
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("载入补料按钮异常" + ex.ToString());
            }
        }

        /// <summary>
        /// 改变按钮颜色
        /// </summary>
        private void LoadPlcStatus()
        {
            // Runs the update on the UI thread. Called from SuppOption_Load, it executes
            // synchronously before Load returns.
            this.Invoke(new Action(() =>
            {
                try
                {
                    // Walks every address the PLC object currently holds, so the panel shows the
                    // current state at open instead of waiting for the next change event.
                    foreach (string key in cslane._Plc.PlcGetValue.Keys)
                    {
                        string btnaddress = key;
                        string btnval = cslane._Plc.PlcGetValue[key].ToString();
                        string btnname = string.Empty;
                        string btnspec = string.Empty;
                        int btntype = 0;
                        //先查找按钮名称
                        CsBtn.btnCmdGet(dtBtnInfo, btnaddress, "btnName", out btnname);
                        CsBtn.btnCmdGet(dtBtnInfo, btnname, "btnPointaddress", "btnPointspec", out btnspec, out btntype);
                        switch (btntype)
                        {
                            case 1:
                                for (int i = 0; i < PL_BL.Controls.Count; i++)
                                {
                                    if (PL_BL.Controls[i].Name.Equals(btnname))
                                    {
                                        // Type 1 buttons are indicators. Only "1" (yellow) and "0"
                                        // (transparent) change the colour; any other value leaves
                                        // it as it was.
                                        if (btnval.Equals("1"))
                                        {
                                            ((Button)PL_BL.Controls[i]).BackColor = Color.Yellow;
                                        }
                                        if (btnval.Equals("0"))
                                        {
                                            ((Button)PL_BL.Controls[i]).BackColor = Color.Transparent;
                                        }
                                    }
                                }
                                break;
                            case 2:
                                for (int i = 0; i < PL_BL.Controls.Count; i++)
                                {
                                    if (PL_BL.Controls[i].Name.Equals(btnname))
                                    {
                                        Button tempbtn = (Button)PL_BL.Controls[i];
                                        // Type 2 buttons show the value. A button with the child
                                        // textbox shows it in the textbox, otherwise in the
                                        // button's own caption.
                                        if (tempbtn.Controls.Count > 0)
                                        {
                                            TextBox tempTb = (TextBox)tempbtn.Controls[0];
                                            tempTb.Text = btnval;
                                        }
                                        else
                                        {
                                            ((Button)PL_BL.Controls[i]).Text = btnval;
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }));
        }

        /// <summary>
        /// 数据按钮类型为数据显示类型的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_FMControlMousedown_click(object sender, EventArgs e)
        {
            try
            {
                Button tempBtn = (Button)sender;
                string strAddress = "";
                int btnType = 0;
                int btnDz = 0;
                // The highlight is set before the lookup, so it appears even when nothing is
                // written. MouseUp clears it.
                tempBtn.BackColor = Color.Yellow;

                CsBtn.btnCmdGet(dtBtnInfo, tempBtn.Name, "btnPointaddress", "btnPointspec", "btnPointdz", out strAddress, out btnType, out btnDz);
                // An empty address or a zero type means the button has no PLC point, and nothing
                // is written.
                if (strAddress != "" && btnType != 0)
                {
                    switch (btnType)
                    {
                        case 1:
                            // Type 1 acts as a momentary switch: "1" is written on press and "0"
                            // on release in btn_FMControlMouseUp_click.
                            cslane._Plc.BtnWriteNum(strAddress, btnType, "1");
                            break;
                        case 2:
                            string name = tempBtn.Name.ToString();
                            // Type 2 sends the text typed into the button's "tb" + name textbox.
                            // Empty text is not sent, so the PLC value stays unchanged.
                            for (int i = 0; i < tempBtn.Controls.Count; i++)
                            {
                                if (tempBtn.Controls[i].Name == "tb" + name)
                                {
                                    string strSend = ((TextBox)tempBtn.Controls[i]).Text;
                                    if (strSend != "") cslane._Plc.BtnWriteNum(strAddress, btnType, strSend);
                                }
                            }
                            break;
                        default:
                            break;
                    }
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
        /// 数据按钮类型为数据显示类型的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_FMControlMouseUp_click(object sender, EventArgs e)
        {
            try
            {
                Button tempBtn = (Button)sender;
                string strAddress = "";
                int btnType = 0;
                // On release, only type 1 writes anything (the "0" that ends the momentary press).
                // Type 2 sent its value on press and does nothing here.
                tempBtn.BackColor = Color.Transparent;
                CsBtn.btnCmdGet(dtBtnInfo, tempBtn.Name, "btnPointaddress", "btnPointspec", out strAddress, out btnType);
                if (strAddress != "" && btnType != 0)
                {
                    switch (btnType)
                    {
                        case 1:
                            cslane._Plc.BtnWriteNum(strAddress, btnType, "0");
                            break;
                        case 2:
                            break;
                        default:
                            break;
                    }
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
        #endregion
        #region 事件触发

        private void SuppOption_Load(object sender, EventArgs e)
        {
            // Keeps the dialog above other windows while it is open.
            this.TopMost = true;
            //把导正站的消息抓取放入到这个触发函数里，只要有消息传出来都会在这里接收
            cslane.PlcValueChanged += new LaneEvent(ProcessPlcValueChanged);
            // Must run before LoadPlcStatus, because status painting finds buttons and lookup rows
            // that only exist after this call.
            LoadBtnInfo();
            LoadPlcStatus();
        }

        private void SuppOption_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The lane outlives this window, so its handler is removed when the window closes.
            cslane.PlcValueChanged -= new LaneEvent(ProcessPlcValueChanged);
        }

        /// <summary>
        /// 料道实时更新到界面上
        /// 传过来的数据是 xx:xx
        /// </summary>
        /// <param name="cslan"></param>

        private void ProcessPlcValueChanged(CSlane cslan)
        {
            try
            {
                // Invoke moves the update onto the UI thread and blocks the lane's thread until it
                // finishes. If the window handle is already gone, Invoke throws and the outer
                // catch drops the update.
                this.Invoke(new Action(() =>
                {
                    try
                    {
                        string editval = cslan.PlcValue.ToString();
                        // The value is split on ':', so "A1:1" gives address "A1" and value "1". A
                        // string without a colon throws on index [1], and the inner catch ignores
                        // that message.
                        string btnaddress = cslan.PlcValue.Split(':')[0].ToString();
                        string btnval = cslan.PlcValue.Split(':')[1].ToString();
                        string btnname = string.Empty;
                        string btnspec = string.Empty;
                        int btntype = 0;
                        //先查找按钮名称
                        CsBtn.btnCmdGet(dtBtnInfo, btnaddress, "btnName", out btnname);

                        // Uses the same address-to-name-to-type lookup as LoadPlcStatus, but for
                        // just the one changed value.
                        CsBtn.btnCmdGet(dtBtnInfo, btnname, "btnPointaddress", "btnPointspec", out btnspec, out btntype);
                        // Painting rules match LoadPlcStatus exactly. Type 1 turns yellow or
                        // transparent for "1" or "0", and type 2 writes the value into the textbox
                        // or caption. A change to one should be made in both.
                        switch (btntype)
                        {
                            case 1:
                                for (int i = 0; i < PL_BL.Controls.Count; i++)
                                {
                                    if (PL_BL.Controls[i].Name.Equals(btnname))
                                    {
                                        if (btnval.Equals("1"))
                                        {
                                            ((Button)PL_BL.Controls[i]).BackColor = Color.Yellow;
                                        }
                                        if (btnval.Equals("0"))
                                        {
                                            ((Button)PL_BL.Controls[i]).BackColor = Color.Transparent;
                                        }
                                    }
                                }
                                break;
                            case 2:
                                for (int i = 0; i < PL_BL.Controls.Count; i++)
                                {
                                    if (PL_BL.Controls[i].Name.Equals(btnname))
                                    {
                                        Button tempbtn = (Button)PL_BL.Controls[i];
                                        if (tempbtn.Controls.Count > 0)
                                        {
                                            TextBox tempTb = (TextBox)tempbtn.Controls[0];
                                            tempTb.Text = btnval;
                                        }
                                        else
                                        {
                                            ((Button)PL_BL.Controls[i]).Text = btnval;
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }));
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
        #region 界面重新调整大小
        /// <summary>
        /// Nothing happens on resize, so buttons keep the sizes computed when the panel was built.
        /// </summary>
        private void SuppOption_SizeChanged(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
