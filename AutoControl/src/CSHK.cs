/*
 * Connects one camera through the CHCNetSDKDllCopy native SDK and reports into its CSlane. Start
 * seeds the static IP tables, initialises the SDK and registers a single process-wide message
 * callback. It then logs in, records the lane, arms the alarm channel and reads the snapshot
 * settings before starting the ImageGet thread. Captures and triggers run either directly in Write
 * or through the Zp slot that ImageGet polls, and captures are saved in a per-IP, per-day folder.
 * Plate results return on an SDK thread through CallBack, which saves the first picture and sets
 * the lane's plate and image path.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;
namespace AutoControl
{
    public class CSHK : device
    {
        private string username;
        private string pwd;
        /// <summary>
        /// Replaced by each CheckState call, which subscribes ping_pingEvent to the new PingIp.
        /// </summary>
        private PingIp ping;
        private CSlane cslan;
        /// <summary>
        /// This camera's command slot, read by its own ImageGet loop: 1 takes a JPEG, 2 fires a
        /// trigger, and any other value (3 after a command) makes the loop idle.
        /// </summary>
        private int Zp;
        /// <summary>
        /// Shared by every instance: it maps camera IP to the current SDK user ID. Two instances
        /// with the same Ip share one entry and overwrite each other's login.
        /// </summary>
        private static Dictionary<string, int> IportD = new Dictionary<string, int>();
        /// <summary>
        /// Maps IP to device Id, added only when absent, so the first instance started for an IP
        /// keeps its Id there.
        /// </summary>
        private static Dictionary<string, string> GetD = new Dictionary<string, string>();
        /// <summary>
        /// The lane of each logged-in camera, by SDK user ID, so that the one plate callback
        /// updates the lane of the camera that raised the result.
        /// </summary>
        private static Dictionary<int, CSlane> LaneD = new Dictionary<int, CSlane>();
        /// <summary>
        /// Must match the SDK's callback signature; CallBack reads lUserID and sDeviceIP from the
        /// alarmer struct passed by ref.
        /// </summary>
        public delegate void MSGCallBack(int lCommand, ref CHCNetSDKDllCopy.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser);

        private CameraType _cameraType;
        private Thread CamImage = null;
        /// <summary>
        /// Status record rebuilt by Start and updated by CameraConnect with the connection and user
        /// ID; each trigger writes its Flag and Message into it.
        /// </summary>
        private Result camera;
        /// <summary>
        /// Read from the device by GetNet_DVR_SNAPCFG and passed by ref to every continuous-shoot
        /// call; before a successful read it is the struct's default value.
        /// </summary>
        private CHCNetSDKDllCopy.NET_DVR_SNAPCFG _NET_DVR_SNAPCFG;

        /// <summary>
        /// Held in a static field so the garbage collector cannot reclaim the delegate while native
        /// code still calls it; it is registered once per process, whichever instance gets there
        /// first, and finds each result's lane in LaneD.
        /// </summary>
        private static MSGCallBack callBackDelegate;

        public CSHK(CSlane lan, string UserName, string Password)
        {
            cslan = lan;
            username = UserName;
            pwd = Password;
            // The polling thread is created here but only started in Start, and a Thread can be
            // started only once. As a background thread it ends with the process.
            CamImage = new Thread(ImageGet);
            CamImage.IsBackground = true;
        }

        /// <summary>
        /// Exceptions are swallowed here; the outcome shows only in ServiceState, IsOnLine and
        /// camera.
        /// </summary>
        public override void Start()
        {
            try
            {
                _cameraType = CameraType.Gate;
                camera = new Result();
                camera.Car = "";
                camera.DeviceID = 0;
                camera.Flag = false;
                camera.Message = "";
                camera.MonitorCar = false;
                camera.CameraConnect = false;
                // Seeds user ID -1 (no login; 0 is a valid SDK user ID) so lookups like Stop and
                // Write work before a login succeeds; Login overwrites it with the real ID.
                if (!IportD.ContainsKey(Ip))
                {
                    IportD.Add(Ip, -1);
                }

                if (!GetD.ContainsKey(Ip))
                {
                    GetD.Add(Ip, Id);
                }
                // Init returns null when it throws, which makes .Flag throw and also skips the
                // thread start; a false Flag skips only the login.
                if(Init().Flag)
                { StartCam(); }
                // Guards against starting the running thread again on a repeated Start.
                if(!CamImage.IsAlive)
                {
                    CamImage.Start();

                }
            }
            catch (Exception ex)
            {
            }
        }

        public override void Stop()
        {
            // Closes the alarm and logs out; the SDK itself stays up for the other cameras.
            Release(IportD[Ip]);
        }
        /// <summary>
        /// Needs a whole number: int.Parse throws on other text and the outer catch drops it, and
        /// numbers other than 1 and 2 do nothing. Runs on the caller's thread, alongside ImageGet.
        /// </summary>
        public void Write(string sendMsg)
        {
            try
            {
                if (sendMsg != null)
                {
                    // The command runs here and is not put in Zp, or ImageGet would run it again.
                    switch(int.Parse(sendMsg))
                    {
                        case 1:                            try
                            {
                                // Folder name is the local date as a four-digit year, two-digit
                                // month and two-digit day, e.g. month 3 and day 5 end in 0305.
                                string today = DateTime.Now.Year.ToString("D4") + DateTime.Now.Month.ToString("D2") +
                                           DateTime.Now.Day.ToString("D2");
                                if (!Directory.Exists("D:\\CamerI\\" + Ip + "\\" + today))
                                {
                                    Directory.CreateDirectory("D:\\CamerI\\" + Ip + "\\" + today);
                                }
                                // File name is the first 8 of the 32 hex digits of a new GUID;
                                // existing files are not checked.
                                string path = "D:\\CamerI\\" + Ip + "\\" + today + "\\" +
                                                 Guid.NewGuid().ToString("N").Substring(0, 8) + ".jpg";
                                int iChannelNum = 1; //通道号
                                CHCNetSDKDllCopy.NET_DVR_JPEGPARA lpJpegPara = new CHCNetSDKDllCopy.NET_DVR_JPEGPARA();
                                lpJpegPara.wPicQuality = 0;
                                lpJpegPara.wPicSize = 0xff;

                                // With no IportD entry no capture is tried and Cameraimg keeps its
                                // old value, though Zp is still set to 3.
                                if (IportD.ContainsKey(Ip))
                                {
                                    // The SDK writes the JPEG straight to path; Cameraimg becomes
                                    // path on success and empty on failure.
                                    if (!CHCNetSDKDllCopy.NET_DVR_CaptureJPEGPicture(IportD[Ip], iChannelNum,
                                        ref lpJpegPara,
                                        path))
                                    {
                                        cslan.Cameraimg = "";
                                    }
                                    else
                                    {
                                        cslan.Cameraimg = path;
                                    }
                                }
                                Zp = 3;
                            }
                            catch (Exception ex)
                            {
                                cslan.Cameraimg = "";
                            }
                            break;
                        case 2:                                        
                            try
                            {
                                Result rt = new Result();
                                // SetTrriger returns null when it throws, so reading Flag throws
                                // and the catch leaves camera unchanged; a missing IportD key ends
                                // the same way.
                                rt = SetTrriger(IportD[Ip]);
                                camera.Flag = rt.Flag;
                                camera.Message = rt.Message;
                                Zp = 3;
                            }
                            catch (Exception ex) { }
                            break;
                    }
                }
            }
            catch(Exception ex)
            { }
           
        }


        private void StartCam()
        {
            try
            {
                CameraConnect();
                
            }
            catch(Exception ex)
            { }
        }
       

        /// <summary>
        /// 摄像机连接
        /// </summary>
        public void CameraConnect()
        {
            try
            {
                string strUser = username;
                string strPassword = pwd;
                Result rt = new Result();
                // Login returns null when it throws; rt.Flag then throws and the catch leaves all
                // the flags as they were.
                rt = Login(Ip, Port, strUser, strPassword);
                if (rt.Flag)
                {
                    // The lane is recorded before SetAlarm, so plate results that arrive as soon
                    // as arming succeeds already find it.
                    lock (LaneD) { LaneD[rt.DeviceID] = cslan; }
                    ServiceState = true;
                    IsOnLine = true;
                    camera.CameraConnect = true;
                    // Login has just stored rt.DeviceID under Ip, so camera.DeviceID and LoginID
                    // get the same user ID.
                    camera.DeviceID = IportD[Ip];
                    LoginID = rt.DeviceID;
                    //布防
                    rt = SetAlarm(IportD[Ip]);
                    // If arming fails, the method returns before reading the snapshot settings,
                    // while the camera stays marked online and LaneD keeps the lane.
                    if(!rt.Flag)
                    {
                        return;
                    }
                    // The result is not checked; on failure _NET_DVR_SNAPCFG keeps its earlier
                    // value for later triggers.
                    rt = GetNet_DVR_SNAPCFG();
                    
                }
                else
                {
                    ServiceState = false;
                    IsOnLine = false;
                    camera.CameraConnect = false;
                    return;
                }

            }
            catch(Exception ex)
            { }
        }


        /// <summary>
        /// Polls this camera's Zp every 200 ms, doing the same work as Write; Write runs its
        /// commands itself and does not pass them through Zp.
        /// </summary>
        public void ImageGet()
        {
            try
            {
                // IsAlive is true while this method runs on CamImage, so the loop ends only if an
                // exception reaches the outer catch.
                while (CamImage.IsAlive)
                {
                    switch (Zp)
                    {
                        // If the capture throws, Zp stays 1 and the capture is tried again on the
                        // next pass; setting Zp to 3 after a capture is what stops it repeating
                        // every 200 ms.
                        case 1:                            try
                            {
                                string today = DateTime.Now.Year.ToString("D4") + DateTime.Now.Month.ToString("D2") +
                                           DateTime.Now.Day.ToString("D2");
                                if (!Directory.Exists("D:\\CamerI\\" + Ip + "\\" + today))
                                {
                                    Directory.CreateDirectory("D:\\CamerI\\" + Ip + "\\" + today);
                                }
                                string path = "D:\\CamerI\\" + Ip + "\\" + today + "\\" +
                                                 Guid.NewGuid().ToString("N").Substring(0, 8) + ".jpg";
                                int iChannelNum = 1; //通道号
                                CHCNetSDKDllCopy.NET_DVR_JPEGPARA lpJpegPara = new CHCNetSDKDllCopy.NET_DVR_JPEGPARA();
                                lpJpegPara.wPicQuality = 0;
                                lpJpegPara.wPicSize = 0xff;

                                if (IportD.ContainsKey(Ip))
                                {
                                    if (!CHCNetSDKDllCopy.NET_DVR_CaptureJPEGPicture(IportD[Ip], iChannelNum,
                                        ref lpJpegPara,
                                        path))
                                    {
                                        cslan.Cameraimg = "";
                                    }
                                    else
                                    {
                                        cslan.Cameraimg = path;
                                    }
                                }
                                Zp = 3;
                            }
                            catch (Exception ex)
                            {
                                cslan.Cameraimg = "";
                            }
                            break;
                        // As in case 1, a throw leaves Zp at 2, so the trigger repeats every 200
                        // ms until SetTrriger returns a result.
                        case 2:                            try
                            {
                                Result rt = new Result();
                                rt = SetTrriger(IportD[Ip]);
                                camera.Flag = rt.Flag;
                                camera.Message = rt.Message;
                                Zp = 3;
                            }
                            catch (Exception ex) { }
                            break;
                    }
                    Thread.Sleep(200);
                }
            }
            catch(Exception ex)
            { }
        }
        /// <summary>
        /// Each call makes a new PingIp for Ip and subscribes to it; any earlier one is not
        /// unsubscribed here.
        /// </summary>
        public override void CheckState()
        {
            ping = new PingIp(Ip);
            ping.pingEvent += new PingIp.PingHandle(ping_pingEvent);
        }

        /// <summary>
        /// Marks the camera online only when both flags are false, as after a failed ping or login.
        /// Reachability alone sets the flags, without logging in again. Every unreachable ping
        /// rewrites the error text and clears both flags.
        /// </summary>
        private void ping_pingEvent(string ip, bool reachable)
        {
            if (reachable)
            {
                if (!IsOnLine && !ServiceState)
                {
                    cslan.OkInfo ="摄像机上线";
                    IsOnLine = true;
                    ServiceState = true;
                }
            }
            else
            {
                cslan.ErroInfo = "摄像机掉线";
                IsOnLine = false;
                ServiceState = false;
            }
        }
        #region 集大成摄像机登录功能 逻辑分离


        /// <summary>
        /// Static: a negative ID from NET_DVR_Login_V30 means failure, with the SDK's last error in
        /// Message. Otherwise the ID is stored for ip in IportD and returned in DeviceID with Flag
        /// true. Null is returned only when something throws.
        /// </summary>
        public static Result Login(string ip, int port, string user, string pass)
        {
            try
            {

                Result rt = new Result();
                CHCNetSDKDllCopy.NET_DVR_DEVICEINFO_V30 DeviceInfo = new CHCNetSDKDllCopy.NET_DVR_DEVICEINFO_V30();
                rt.DeviceID = CHCNetSDKDllCopy.NET_DVR_Login_V30(ip, port, user, pass, ref DeviceInfo);
                if (rt.DeviceID < 0)
                {
                    rt.Message = ip + "登陆失败, 错误代码: " + CHCNetSDKDllCopy.NET_DVR_GetLastError();
                    rt.Flag = false;
                    return rt;
                }
                else
                {
                    if (IportD.ContainsKey(ip))
                    {
                        IportD[ip] = rt.DeviceID;
                    }
                    else
                    {
                        IportD.Add(ip, rt.DeviceID);
                    }
                    rt.Flag = true;
                    return rt;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs NET_DVR_Init on every Start; Flag reflects only that call, and the two
        /// connection-setting calls that follow are not checked.
        /// </summary>
        public Result Init()
        {
            try
            {
                Result rt = new Result();
                rt.Flag = CHCNetSDKDllCopy.NET_DVR_Init();
                CHCNetSDKDllCopy.NET_DVR_SetConnectTime(3000, 1);
                CHCNetSDKDllCopy.NET_DVR_SetReconnect(10000, true);

                if (callBackDelegate == null)
                {
                    if (callBackDelegate == null)
                    {
                        callBackDelegate = new MSGCallBack(CallBack);
                        CHCNetSDKDllCopy.NET_DVR_SetDVRMessageCallBack_V30(callBackDelegate, IntPtr.Zero);
                    }
                }
                return rt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        #region 进行抓拍
        /// <summary>
        /// Flag is the result of NET_DVR_ContinuousShoot with the stored snapshot settings; on
        /// failure Message holds the SDK error number, also kept in iLastErr.
        /// </summary>
        public Result SetTrriger(int deviceID)
        {
            try
            {
                Result rt = new Result();
                rt.Flag = CHCNetSDKDllCopy.NET_DVR_ContinuousShoot(deviceID, ref _NET_DVR_SNAPCFG);
                if (!rt.Flag)
                {
                    iLastErr = CHCNetSDKDllCopy.NET_DVR_GetLastError();
                    rt.Message = "模拟触发，错误号：" + iLastErr;
                    rt.Flag = false;
                }
                return rt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion



        #region 回调函数
        /// <summary>
        /// Runs on an SDK thread for every armed camera and updates that camera's lane. It handles
        /// only the two plate-result message types, and pAlarmInfo must point to an
        /// NET_ITS_PLATE_RESULT.
        /// </summary>
        private void CallBack(int lCommand, ref CHCNetSDKDllCopy.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo,
            uint dwBufLen, IntPtr pUser)
        {
            try
            {
                if (lCommand == COMM_ITS_PLATE_RESULT
                   || lCommand == COMM_UPLOAD_PLATE_RESULT
                  )
                {
                    CSlane lane;
                    // A user ID not in LaneD throws KeyNotFoundException here, and the outer catch
                    // drops the whole message.
                    lock (LaneD) { lane = LaneD[pAlarmer.lUserID]; }
                    CHCNetSDKDllCopy.NET_ITS_PLATE_RESULT TempInfo = new CHCNetSDKDllCopy.NET_ITS_PLATE_RESULT();
                    uint StructSize = (uint)Marshal.SizeOf(TempInfo);
                    // Copies the result struct into managed memory; its picture pBuffer fields
                    // still point into native memory and are copied out below.
                    TempInfo =
                        (CHCNetSDKDllCopy.NET_ITS_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo,
                            typeof(CHCNetSDKDllCopy.NET_ITS_PLATE_RESULT));

                    List<Image> imglist = new List<Image>();


                    // Zero-length pictures are skipped, so imglist can be shorter than dwPicNum or
                    // empty. When it is empty, imglist[0] throws in the inner try and the lane is
                    // not updated.
                    for (int i = 0; i < TempInfo.dwPicNum; i++)
                    {
                        if (TempInfo.struPicInfo[i].dwDataLen != 0)
                        {
                            int iLen = (int)TempInfo.struPicInfo[i].dwDataLen;
                            byte[] by = new byte[iLen];
                            Marshal.Copy(TempInfo.struPicInfo[i].pBuffer, by, 0, iLen);
                            // The stream is left open because an Image made by FromStream needs
                            // its stream while it is in use.
                            MemoryStream stream = new MemoryStream(by);
                            Image img = Image.FromStream(stream);
                            imglist.Add(img);
                        }
                    }

                    string Sip = pAlarmer.sDeviceIP;
                    // Formats the first snapshot's time as yyyy-MM-dd HH:mm:ss. DateTime.Parse
                    // throws on an impossible value such as month 0, which reaches the outer catch
                    // and skips saving and disposal.
                    string time = string.Format("{0:D4}", TempInfo.struSnapFirstPicTime.wYear) + "-" + string.Format("{0:D2}", TempInfo.struSnapFirstPicTime.byMonth) +
                            "-" + string.Format("{0:D2}", TempInfo.struSnapFirstPicTime.byDay) + " " + string.Format("{0:D2}", TempInfo.struSnapFirstPicTime.byHour) +
                            ":" + string.Format("{0:D2}", TempInfo.struSnapFirstPicTime.byMinute) + ":" + string.Format("{0:D2}", TempInfo.struSnapFirstPicTime.bySecond);
                    DateTime dtime = DateTime.Parse(time);
                    string str = "车牌：" + TempInfo.struPlateInfo.sLicense + "   IP:" + Sip + "   日期：" + time + "   " + dtime.ToString();
                    try
                    {
                        // The folder uses today's local date and the IP the SDK reports, not the
                        // snapshot time or any instance's Ip.
                        string today = DateTime.Now.Year.ToString("D4") + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2");
                        if(!Directory.Exists("D:\\CamerI\\" + Sip + "\\" + today))
                        {
                            Directory.CreateDirectory("D:\\CamerI\\" + Sip + "\\" + today);
                        }
                        string carpath = "D:\\CamerI\\" + Sip + "\\" + today + "\\" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".jpg";
                        // Only the first picture is saved; the others are decoded and then
                        // disposed.
                        imglist[0].Save(carpath);
                        // Drops the first character and every null character; if nothing is left,
                        // the result counts as unplated, e.g. a one-character license. An empty
                        // sLicense makes Substring throw.
                        string license = TempInfo.struPlateInfo.sLicense.Substring(1).Replace("\0", "");
                        string CarNum = (license.Length) == 0 ? "无牌车" : license;
                        // For an unplated result PlateNumBer keeps its earlier value while the
                        // image path still changes, so the log line shows the earlier plate.
                        if(!CarNum.Equals("无牌车"))
                        {
                            lane.PlateNumBer = CarNum.ToString();
                        }
                        lane.PlateNumberImagePath = carpath;
                       
                        Log.WriteLog("识别车牌号:"+ lane.PlateNumBer.ToString());
                        // Holds the SDK's callback thread for 200 ms after each saved result.
                        Thread.Sleep(200);
                    }
                    catch (Exception ex)
                    { }
                    foreach (Image pic in imglist) pic.Dispose();
                }
            }
            catch (Exception ex)
            { }
        }
        #endregion

        /// <summary>
        /// Starts at 100 and becomes the user ID after a successful CameraConnect.
        /// </summary>
        private int LoginID = 100;
        /// <summary>
        /// Set by CloseAlarm to the ID it was given.
        /// </summary>
        private int m_lUserID = -1;
        /// <summary>
        /// Error code from the most recent failed SDK call in this instance.
        /// </summary>
        private uint iLastErr = 0;
        public const int COMM_ITS_PLATE_RESULT = 0x3050; //ITS 交通抓拍结果(新报警信息类型)
        public const int COMM_UPLOAD_PLATE_RESULT = 0x2800; //车检过车抓拍结果(新报警信息类型)        

        /// <summary>
        /// Indexed by SDK user ID, so IDs of 200 or more would fall outside the array. -1 marks a
        /// camera not armed, since 0 is a valid alarm handle.
        /// </summary>
        private int[] m_lAlarmHandle = Enumerable.Repeat(-1, 200).ToArray();


        #endregion
        /// <summary>
        /// 布防函数方法体
        /// </summary>
        public Result SetAlarm(int deviceID)
        {
            try
            {
                Result rt = new Result();

                CHCNetSDKDllCopy.NET_DVR_SETUPALARM_PARAM struAlarmParam = new CHCNetSDKDllCopy.NET_DVR_SETUPALARM_PARAM();

                struAlarmParam.dwSize =
                    (uint)Marshal.SizeOf(struAlarmParam);
                struAlarmParam.byLevel = 1; //0- 一级布防,1- 二级布防
                struAlarmParam.byAlarmInfoType = 1;//智能交通设备有效，新报警信息类型

                // The handle is stored under IportD[Ip], not deviceID; the two match when
                // CameraConnect calls this right after Login. A negative handle means arming
                // failed, with the SDK error number in Message.
                m_lAlarmHandle[IportD[Ip]] = CHCNetSDKDllCopy.NET_DVR_SetupAlarmChan_V41(deviceID, ref struAlarmParam);
                if (m_lAlarmHandle[IportD[Ip]] < 0)
                {
                    iLastErr = CHCNetSDKDllCopy.NET_DVR_GetLastError();
                    rt.Message = Ip + "布防失败，错误号：" + iLastErr;
                    rt.Flag = false;
                }
                else
                {
                    rt.Message = Ip + "布防成功";
                    rt.Flag = true;
                }

                return rt;
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        ///获得摄像头配置文件
        /// </summary>
        /// <returns></returns>
        #region 获得摄像头配置文件
        public Result GetNet_DVR_SNAPCFG()
        {
            try
            {
                Result rt = new Result();
                uint dwSize = (uint)Marshal.SizeOf(_NET_DVR_SNAPCFG);
                // Copies the current struct into unmanaged memory and asks for configuration 1082
                // on channel 1 of the camera logged in under Ip. The buffer is copied back only on
                // success and is freed on both paths.
                IntPtr ptrNET_DVR_SNAPCFG = Marshal.AllocHGlobal((Int32)dwSize);
                Marshal.StructureToPtr(_NET_DVR_SNAPCFG, ptrNET_DVR_SNAPCFG, false);
                uint dwReturned = 0;
                int lChannel = 1;//通道号
                if (!CHCNetSDKDllCopy.NET_DVR_GetDVRConfig(IportD[Ip], 1082u, lChannel, ptrNET_DVR_SNAPCFG, dwSize, ref dwReturned))
                {
                    iLastErr = CHCNetSDKDllCopy.NET_DVR_GetLastError();
                    rt.Message = Ip + "摄像头获取配置信息失败" + iLastErr;
                    rt.Flag = false;
                }
                else
                {
                    _NET_DVR_SNAPCFG = (CHCNetSDKDllCopy.NET_DVR_SNAPCFG)Marshal.PtrToStructure(ptrNET_DVR_SNAPCFG, typeof(CHCNetSDKDllCopy.NET_DVR_SNAPCFG));
                    rt.Message = Ip + "获取参数GetNet_DVR_SNAPCFG成功";
                    rt.Flag = true;
                }
                Marshal.FreeHGlobal(ptrNET_DVR_SNAPCFG);
                return rt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion

        #region 关闭摄像机布防
        /// <summary>
        /// 关闭布防
        /// </summary>
        /// <param name="sxtID">关闭指定摄像头ID</param>
        public Result CloseAlarm(int sxtID)
        {
            try
            {
                Result rt = new Result();
                m_lUserID = sxtID;
                // Closes only a stored handle (>= 0) and resets it to -1 after a successful close,
                // so a second call does nothing; a failed close keeps the handle. rt.Flag is not
                // assigned, so the outcome is in Message. An ID outside 0 to 199 makes the lookup
                // throw and returns null.
                if (m_lAlarmHandle[m_lUserID] >= 0)
                {
                    if (!CHCNetSDKDllCopy.NET_DVR_CloseAlarmChan_V30(m_lAlarmHandle[m_lUserID]))
                    {
                        iLastErr = CHCNetSDKDllCopy.NET_DVR_GetLastError();
                        rt.Message = "撤防失败，错误号：" + iLastErr; //撤防失败，输出错误号
                    }
                    else
                    {

                        rt.Message = "未布防";
                        m_lAlarmHandle[m_lUserID] = -1;
                    }
                }
                else
                {
                    rt.Message = "未布防";
                }
                return rt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion

        #region 注销登录

        /// <summary>
        /// 摄像头注销登陆
        /// </summary>
        /// <param name="sxtID"></param>
        public Result Logout(int sxtID)
        {
            Result rt = new Result();
            // No catch here, unlike the other wrappers; Flag is the SDK's result for the logout.
            rt.Flag = CHCNetSDKDllCopy.NET_DVR_Logout(sxtID);
            return rt;
        }



        /// <summary>
        /// 释放SDK资源
        /// </summary>
        public Result CleanUp()
        {
            Result rt = new Result();
            // Releases the SDK that every CSHK instance shares; only Exit calls it, while Stop
            // goes through Release.
            rt.Flag = CHCNetSDKDllCopy.NET_DVR_Cleanup();
            return rt;
        }


        /// <summary>
        /// 释放摄像头
        /// </summary>
        public void Release(int ids)
        {
            try
            {
                // Both results are discarded, and Logout runs even if closing the alarm fails.
                CloseAlarm(ids);
                Logout(ids);
            }
            catch(Exception ex)
            { }
        }
        
        /// <summary>
        /// 退出
        /// </summary>
        public Result Exit(int ids)
        {
            try
            {
                Result rt = new Result();
                CloseAlarm(ids);
                Logout(ids);
                // Same steps as Release followed by SDK cleanup; Flag reflects only the cleanup.
                rt.Flag = CleanUp().Flag;
                return rt;
            }
            catch(Exception ex)
            { return null; }
        }
        #endregion


        /// <summary>
        /// The parameterless overrides do nothing; commands arrive through Write(string).
        /// </summary>
        public override void Write()
        {
        }

        public override void Read()
        {
        }
    }
}
