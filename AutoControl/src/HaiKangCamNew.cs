/*
 * Wraps one network camera for arming and live view through the native SDK declared in
 * CHCNetSDKDllCopy. Start is the entry point: it resets the public camera status, seeds the static
 * per-IP handle map, initializes the SDK, and then CameraConnect logs in, arms the alarm channel
 * and reads the snapshot configuration, in that order, since arming and the configuration read
 * both look up the login handle that Login stores under the IP. PlayVideo and Logout share the
 * live view handle, and SetAlarm and CloseAlarm share the alarm-handle table indexed by login
 * handle. Release and Exit undo the setup, and Exit also releases the SDK.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static AutoControl.CHCNetSDKDllCopy;
using System.Runtime.InteropServices; 
namespace AutoControl
{
    internal class HaiKangCamNew
    {


        /// <summary>
        /// 0表示进场摄像头1表示出场摄像头
        /// </summary>
        int Zp;

        /// <summary>
        /// Status read by callers; Start replaces it with a fresh instance on each call, and
        /// CameraConnect fills in the connection flag and the login handle.
        /// </summary>
        public Result camera;

        private int LoginID = 100;

        private CameraType _cameraType;

        /// <summary>
        /// 抓拍
        /// </summary>
        private NET_DVR_SNAPCFG _NET_DVR_SNAPCFG;

        private static MSGCallBack callBackDelegate ;
        #region 参数
        /// <summary>
        /// IP地址
        /// </summary>
        private string Ip = string.Empty;
        /// <summary>
        /// 端口号
        /// </summary>
        private int Port = 0;
        /// <summary>
        /// 用户名
        /// </summary>
        private string uname = string.Empty;
        /// <summary>
        /// 密码
        /// </summary>
        private string pwd = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// IP地址与设备句柄
        /// </summary>
        private static Dictionary<string, int> IportD = new Dictionary<string, int>();
        /// <summary>
        /// Last SDK error code, overwritten by SetAlarm, GetNet_DVR_SNAPCFG and CloseAlarm when
        /// their SDK call fails.
        /// </summary>
        private uint iLastErr = 0;
        private static Dictionary<string, string> GetD = new Dictionary<string, string>();
        /// <summary>
        /// 用于保存布防操作得到的控制句柄; -1 marks a slot not armed, since 0 is a valid handle.
        /// </summary>
        private int[] m_lAlarmHandle = Enumerable.Repeat(-1, 200).ToArray();
        /// <summary>
        /// The live view handle from PlayVideo, which Logout stops.
        /// </summary>
        private int m_lRealHandle = -1;
        /// <summary>
        /// 用于保存设备的句柄
        /// </summary>
        private int m_lUserID = -1;
        
        Thread CamImage;
        /// <summary>
        /// Command codes for plate results; the first equals the type that the arming comment in
        /// SetAlarm gives for byAlarmInfoType 1.
        /// </summary>
        public const int COMM_ITS_PLATE_RESULT = 0x3050;
        public const int COMM_UPLOAD_PLATE_RESULT = 0x2800;
        #endregion

        #region 方法
        /// <summary>
        /// Callback shape taking a command code, the reporting device's info by reference, a
        /// pointer to an info buffer with its byte length, and a user pointer.
        /// </summary>
        public delegate void MSGCallBack(int lCommand, ref NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser);
        /// <summary>
        /// Only stores the connection settings; nothing contacts the device until Start runs.
        /// </summary>
        public HaiKangCamNew(string ip, int port, string username, string passwd)
        {
            Ip = ip;
            Port = port;
            uname = username;
            pwd = passwd;
        }
        #endregion
        public void Start()
        {
            try
            {

                _cameraType = CameraType.Gate;

                // A new Result on each call, so earlier values do not carry over; DeviceID -1
                // stands for not logged in.
                camera = new Result();
                camera.Car = "";
                camera.DeviceID = -1;
                camera.Flag = false;
                camera.Message = "";
                camera.MonitorCar = false;

                camera.CameraConnect = false;

                // A placeholder handle of -1 (no login; 0 is a valid handle) means the IportD[Ip]
                // lookups in CameraConnect and SetAlarm find a key even before Login stores the
                // real handle.
                if (!IportD.ContainsKey(Ip))
                {
                    IportD.Add(Ip, -1);
                }
                if (!GetD.ContainsKey(Ip))
                {
                    GetD.Add(Ip, Ip);
                }
                // CameraConnect runs only when SDK initialization reports success; every outcome,
                // exceptions included, is swallowed here, so callers learn the result only through
                // camera.CameraConnect.
                if (Init().Flag)
                {
                    if (CameraConnect())
                    {

                       
                    }
                    else
                    {
                       

                    }
                }
                else
                {
                   
                }
            }
            catch (Exception exp)
            {

            }
        }
        public bool CameraConnect()
        {
            try
            {  
                #region 赋值
                string IP = Ip;
                int PORT = Port;
                string USER = uname;
                string PAWD = pwd;
                #endregion

                Result Rst = new Result();

                // Login is static and writes the new handle into IportD under this IP before it
                // returns, which the map lookups just below rely on.
                Rst = Login(IP, PORT, USER, PAWD);

                if (Rst.Flag == true)
                {
                    camera.CameraConnect = true;

                    // The same value as Rst.DeviceID, read back from the map that Login has just
                    // updated.
                    camera.DeviceID = IportD[Ip];

                    LoginID =  Rst.DeviceID;

                    //布防
                    Rst = SetAlarm(IportD[Ip]);

                    // A failed arming returns false although camera.CameraConnect is already true,
                    // so that flag alone means the login worked, not that the alarm channel is
                    // armed.
                    if (!Rst.Flag)
                    {
                        return false;
                    }
                    else
                    {
                        //摄像头返回图片路径
                        Rst = GetNet_DVR_SNAPCFG();

                        // The snapshot configuration result is not checked: once arming succeeds
                        // the method returns true whether or not that read worked.
                        return true;
                    }

                }
                else
                {
                    camera.CameraConnect = false;

                    return false;
                }

            }
            catch (Exception Exp)
            {
                // Any exception ends as false, including one raised by reading Flag from the null
                // that Login or SetAlarm return when they fail with an exception.
                return false;
            }

        }
        #region 静态方法
        /// <summary>
        /// Static, so it needs no instance; the handle it gets is both returned in DeviceID and
        /// stored in the shared IportD map under ip, replacing the -1 placeholder that Start puts
        /// there. Returns null if anything throws.
        /// </summary>
        public static Result Login(string ip, int port, string user, string pass)
        {
            try
            {
                Result Rst = new Result();
                NET_DVR_DEVICEINFO_V30 DeviceInfo = new NET_DVR_DEVICEINFO_V30();

                //登录设备 Login the device
                Rst.DeviceID = CHCNetSDKDllCopy.NET_DVR_Login_V30(ip, port, user, pass, ref DeviceInfo);
                // A negative handle means failure; the message carries the SDK's last error code,
                // and IportD is left untouched, so it keeps the -1 placeholder.
                if (Rst.DeviceID < 0)
                {
                    Rst.Message = ip + "登陆失败, 错误代码: " + CHCNetSDKDllCopy.NET_DVR_GetLastError();
                    Rst.Flag = false;
                    return Rst;
                }
                #region 添加初始化摄像头
                if (IportD.ContainsKey(ip))
                {
                    IportD[ip] = Rst.DeviceID;
                }
                else
                {
                    IportD.Add(ip, Rst.DeviceID);
                }
                #endregion
                Rst.Flag = true;
                return Rst;
            }
            catch (Exception Exp)
            {
                return null;
            }

        }

        /// <summary>
        /// Flag reflects only NET_DVR_Init; the connect-timeout and reconnect settings after it are
        /// applied whatever that result is. Returns null if anything throws.
        /// </summary>
        public Result Init()
        {
            try
            {
                Result Rst = new Result();
                //初始化DLL
                Rst.Flag = NET_DVR_Init(); // Initialize the SDK 初始化SDK

                //设置连接超时时间与重连功能
                CHCNetSDKDllCopy.NET_DVR_SetConnectTime(3000, 1);
                CHCNetSDKDllCopy.NET_DVR_SetReconnect(10000, true);

                return Rst;
            }
            catch (Exception Exp)
            {
                return null;
            }

        }

        /// <summary>
        /// Arms alarm upload for deviceID and keeps the returned handle in m_lAlarmHandle at the
        /// slot given by this camera's handle in IportD; CloseAlarm later reads the same slot by
        /// login handle.
        /// </summary>
        public Result SetAlarm(int deviceID)
        {
            try
            {

                Result Rst = new Result();

                CHCNetSDKDllCopy.NET_DVR_SETUPALARM_PARAM struAlarmParam = new CHCNetSDKDllCopy.NET_DVR_SETUPALARM_PARAM();

                struAlarmParam.dwSize = (uint)Marshal.SizeOf(struAlarmParam);
                struAlarmParam.byLevel = 1; //0- 一级布防,1- 二级布防 Arming level 0 level 1
                struAlarmParam.byAlarmInfoType = 1;//智能交通设备有效，新报警信息类型Intelligent transportation device is valid, and the new alarm information type  NET_DVR_ITS_PLATE_RESULT 0x3050

                // The slot index is the login handle, so it has to lie between 0 and 199 to fit
                // the 200-slot table; a -1 placeholder or a larger handle throws, and the catch
                // returns null.
                m_lAlarmHandle[IportD[Ip]] = NET_DVR_SetupAlarmChan_V41(deviceID, ref struAlarmParam);

                // A negative handle means arming failed; the slot keeps that negative value, which
                // CloseAlarm treats the same as not armed.
                if (m_lAlarmHandle[IportD[Ip]] < 0)
                {
                    iLastErr = NET_DVR_GetLastError();
                    Rst.Message = "布防失败，错误号：" + iLastErr; //布防失败，输出错误号 Failed to set the alert, with the error number output
                    Rst.Flag = false;
                }
                else
                {
                    Rst.Message = "布防成功"; //布防成功! Arming succeeds
                    Rst.Flag = true;
                }

                return Rst;
            }
            catch (Exception Exp)
            {

                return null;
            }

        }
        /// <summary>
        /// 摄像头返回图片路径
        /// </summary>
        /// <returns></returns>
        public Result GetNet_DVR_SNAPCFG()
        {
            try
            {
                Result Rst = new Result();
                uint dwReturn = 0;
                int nChannel = 1;

                // The unmanaged buffer is sized to the struct's marshalled size, and that same
                // size is handed to the SDK as the buffer length.
                uint dwSize = (uint)Marshal.SizeOf(_NET_DVR_SNAPCFG);

                IntPtr ptrNet_DVR_SNAPCFG = Marshal.AllocHGlobal((Int32)dwSize);

                // The current field value is copied in first; fDeleteOld is false because freshly
                // allocated memory holds no earlier structure to free.
                Marshal.StructureToPtr(_NET_DVR_SNAPCFG, ptrNet_DVR_SNAPCFG, false);
                // Requests command 1082 for channel 1 into the buffer, using the login handle
                // stored for this IP.
                if (!CHCNetSDKDllCopy.NET_DVR_GetDVRConfig(IportD[Ip], 1082, nChannel, ptrNet_DVR_SNAPCFG, dwSize, ref dwReturn))
                {
                    iLastErr = CHCNetSDKDllCopy.NET_DVR_GetLastError();
                    Rst.Message = "摄像头获取配置信息失败" + iLastErr; //获取失败，输出错误号 Failed to get, error code
                    Rst.Flag = false;

                }
                else
                {
                    // The buffer is copied back only on success, so a failed read leaves
                    // _NET_DVR_SNAPCFG as it was.
                    _NET_DVR_SNAPCFG = (NET_DVR_SNAPCFG)Marshal.PtrToStructure(ptrNet_DVR_SNAPCFG, typeof(NET_DVR_SNAPCFG));
                    Rst.Message = "获取参数GetNet_DVR_SNAPCFG成功";
                    Rst.Flag = true;
                }
                // Reached on both the success and the failure path, so the buffer is released
                // either way.
                Marshal.FreeHGlobal(ptrNet_DVR_SNAPCFG);
                return Rst;
            }
            catch (Exception Exp)
            {
                return null;
            }

        }
        /// <summary>
        /// 关闭布防
        /// </summary>
        public Result CloseAlarm(int sxtID)
        {
            try
            {
                Result Rst = new Result();
                // The given login handle is kept in m_lUserID and used as the index into the
                // alarm-handle table.
                m_lUserID = sxtID;

                // Only a non-negative slot is closed; a slot at -1, or one holding a failed arming
                // result, goes straight to the not-armed message.
                if (m_lAlarmHandle[m_lUserID] >= 0)
                {
                    if (!NET_DVR_CloseAlarmChan_V30(m_lAlarmHandle[m_lUserID]))
                    {
                        iLastErr = NET_DVR_GetLastError();
                        Rst.Message = "撤防失败，错误号：" + iLastErr; //撤防失败，输出错误号 Failed to revoke alarm, the error number output
                    }
                    else
                    {
                        Rst.Message = "未布防";
                        // Resetting the slot to -1 makes a repeated call take the not-armed branch
                        // instead of closing the same handle a second time.
                        m_lAlarmHandle[m_lUserID] = -1;
                    }
                }
                else
                {
                    Rst.Message = "未布防";
                }
                // Flag is never set in this method, so callers get only the message.
                return Rst;
            }
            catch (Exception Exp)
            {
                return null;
            }

        }
        /// <summary>
        /// 开启预览
        /// </summary>
        public void PlayVideo(PictureBox _RealPlayWnd)
        {

            // Asks for channel 1, stream type 0 and link mode 0 with 15 display buffers, rendering
            // into the PictureBox's native window handle with no data callback.
            NET_DVR_PREVIEWINFO lpPreviewInfo = new NET_DVR_PREVIEWINFO();
            lpPreviewInfo.hPlayWnd = _RealPlayWnd.Handle;
            lpPreviewInfo.lChannel = 1;
            lpPreviewInfo.dwStreamType = 0;// 码流类型 Stream type
            lpPreviewInfo.dwLinkMode = 0;// TCP 方式 NET_DVR_TCPCONNECT;
            lpPreviewInfo.bBlocked = true;
            lpPreviewInfo.dwDisplayBufNum = 15;

            IntPtr pUser = IntPtr.Zero;//用户数据 user data 

            // 打开预览 Start live view 
            int realHandle = NET_DVR_RealPlay_V40(IportD[Ip], ref lpPreviewInfo, null, pUser);

            // On failure m_lRealHandle keeps its previous value; on success the new handle is
            // stored so that Logout can stop it.
            if (realHandle < 0)
            {
                uint error = CHCNetSDKDllCopy.NET_DVR_GetLastError();
                string str = "NET_DVR_RealPlay_V40 failed, error code= " + error;
            }
            else
            {
                m_lRealHandle = realHandle;
            }
        }

        /// <summary>
        /// 退出摄像头
        /// </summary>
        public Result Logout(int sxtID)
        {
            Result Rst = new Result();
            //关闭预览 Stop live preview
            NET_DVR_StopRealPlay(m_lRealHandle);

            // Flag reflects only the logout call; the result of stopping the preview is not
            // checked.
            Rst.Flag = NET_DVR_Logout(sxtID);

            return Rst;
        }
        /// <summary>
        /// 释放SDK资源
        /// </summary>
        public Result CleanUp()
        {
            Result Rst = new Result();
            Rst.Flag = NET_DVR_Cleanup();
            return Rst;
        }

        /// <summary>
        /// 关闭感应设备
        /// 回收摄像机
        /// </summary>
        /// <param name="ids"></param>
        public void Release(int ids)
        {
            // The alarm channel is closed before the logout, and any exception from either step is
            // swallowed; unlike Exit, this leaves the SDK initialized.
            try
            {
                //关闭布防
                CloseAlarm(ids);

                //退出摄像头
                Logout(ids);
            }
            catch { }
        }

        public void Exit(int DeviceID)
        {
            try
            {
                Result Rst = new Result();

                //关闭布防
                CloseAlarm(DeviceID);

                //退出摄像头
                Logout(DeviceID);

                // After the camera is disarmed and logged out, the SDK itself is released.
                Rst.Flag = CleanUp().Flag;
            }
            catch { }
        }
        #endregion
    }
}
