// Stand-in for the HCNetSDK camera library: blank JPEG captures, and UDP text sent to a camera's 127.0.0.1:Port becomes a plate result.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace AutoControl
{
    public class CHCNetSDKDllCopy
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_DEVICEINFO_V30
        {
            public byte byChanNum;
            public byte byStartChan;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_JPEGPARA
        {
            public ushort wPicSize;
            public ushort wPicQuality;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_SNAPCFG
        {
            public uint dwSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_SETUPALARM_PARAM
        {
            public uint dwSize;
            public byte byLevel;
            public byte byAlarmInfoType;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_PREVIEWINFO
        {
            public int lChannel;
            public uint dwStreamType;
            public uint dwLinkMode;
            public IntPtr hPlayWnd;
            public bool bBlocked;
            public uint dwDisplayBufNum;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_DVR_ALARMER
        {
            public int lUserID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string sDeviceIP;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_TIME_V30
        {
            public ushort wYear;
            public byte byMonth;
            public byte byDay;
            public byte byHour;
            public byte byMinute;
            public byte bySecond;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_DVR_PLATE_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string sLicense;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_ITS_PICTURE_INFO
        {
            public uint dwDataLen;
            public IntPtr pBuffer;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_ITS_PLATE_RESULT
        {
            public NET_DVR_TIME_V30 struSnapFirstPicTime;
            public NET_DVR_PLATE_INFO struPlateInfo;
            public uint dwPicNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public NET_ITS_PICTURE_INFO[] struPicInfo;
        }

        public delegate void REALDATACALLBACK(int lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, IntPtr pUser);

        private class Camera
        {
            public string Ip;
            public int Port;
            public bool Armed;
            public string Plate;
        }

        private const int COMM_ITS_PLATE_RESULT = 0x3050;
        private static readonly Dictionary<int, Camera> users = new Dictionary<int, Camera>();
        private static readonly Dictionary<int, UdpClient> listeners = new Dictionary<int, UdpClient>();
        private static CSHK.MSGCallBack msgCallBack;
        private static byte[] blankJpeg;
        private static int realPlay;

        // Mono finalizes sockets at exit and waits for the threads still blocked on them, so the listeners close first.
        static CHCNetSDKDllCopy()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => NET_DVR_Cleanup();
        }

        public static bool NET_DVR_Init() { return true; }

        public static bool NET_DVR_SetConnectTime(uint dwWaitTime, uint dwTryTimes) { return true; }

        public static bool NET_DVR_SetReconnect(uint dwInterval, bool bEnableRecon) { return true; }

        /// <summary>
        /// Always 0 here, so a caller that logs the error after a failed call gets no code, unlike
        /// the SDK, which reports the code of the last failure.
        /// </summary>
        public static uint NET_DVR_GetLastError() { return 0; }

        public static bool NET_DVR_SetDVRMessageCallBack_V30(CSHK.MSGCallBack fMessageCallBack, IntPtr pUser)
        {
            msgCallBack = fMessageCallBack;
            return true;
        }

        /// <summary>
        /// Any address, port and credentials are accepted, and the device always reports one
        /// channel starting at 1; the SDK returns -1 for a login it cannot complete.
        /// </summary>
        public static int NET_DVR_Login_V30(string sDVRIP, int wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO_V30 lpDeviceInfo)
        {
            lpDeviceInfo.byChanNum = 1;
            lpDeviceInfo.byStartChan = 1;
            lock (users)
            {
                int id = 1;
                while (users.ContainsKey(id)) id++;
                users[id] = new Camera { Ip = sDVRIP, Port = wDVRPort };
                return id;
            }
        }

        /// <summary>
        /// The alarm handle is the user ID. Cameras logged in twice share one listener on their port.
        /// </summary>
        public static int NET_DVR_SetupAlarmChan_V41(int lUserID, ref NET_DVR_SETUPALARM_PARAM lpSetupParam)
        {
            lock (users)
            {
                Camera cam;
                if (!users.TryGetValue(lUserID, out cam)) return -1;
                if (!listeners.ContainsKey(cam.Port))
                {
                    try
                    {
                        UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, cam.Port));
                        listeners[cam.Port] = udp;
                        int port = cam.Port;
                        new Thread(() => Listen(udp, port)) { IsBackground = true }.Start();
                    }
                    catch (Exception ex) { return -1; }
                }
                cam.Armed = true;
                return lUserID;
            }
        }

        public static bool NET_DVR_CloseAlarmChan_V30(int lAlarmHandle)
        {
            lock (users)
            {
                Camera cam;
                if (users.TryGetValue(lAlarmHandle, out cam) && cam.Armed)
                {
                    cam.Armed = false;
                    Release(cam.Port);
                }
                return true;
            }
        }

        public static bool NET_DVR_Logout(int lUserID)
        {
            NET_DVR_CloseAlarmChan_V30(lUserID);
            lock (users) { users.Remove(lUserID); }
            return true;
        }

        public static bool NET_DVR_Cleanup()
        {
            lock (users)
            {
                foreach (Camera cam in users.Values) cam.Armed = false;
                foreach (int port in new List<int>(listeners.Keys)) Release(port);
                users.Clear();
            }
            return true;
        }

        /// <summary>
        /// Returns true without writing to lpOutBuffer or lpBytesReturned, so callers read back
        /// whatever the buffer already held; the SDK fills them with the device's configuration.
        /// </summary>
        public static bool NET_DVR_GetDVRConfig(int lUserID, uint dwCommand, int lChannel, IntPtr lpOutBuffer, uint dwOutBufferSize, ref uint lpBytesReturned)
        {
            return true;
        }

        /// <summary>
        /// Ignores the user, channel and JPEG parameters and always saves a blank 64x48 image,
        /// where the SDK grabs a frame from the camera.
        /// </summary>
        public static bool NET_DVR_CaptureJPEGPicture(int lUserID, int lChannel, ref NET_DVR_JPEGPARA lpJpegPara, string sPicFileName)
        {
            try
            {
                // Saved by the native imaging library, which takes the path as it is (as the SDK does; MONO_IOMAP maps managed writes).
                using (Bitmap bmp = new Bitmap(64, 48)) bmp.Save(sPicFileName, ImageFormat.Jpeg);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// Takes no picture; it only raises again the last plate this camera's listener received,
        /// if there is one, on a pool thread.
        /// </summary>
        public static bool NET_DVR_ContinuousShoot(int lUserID, ref NET_DVR_SNAPCFG lpInter)
        {
            Camera cam;
            lock (users) { users.TryGetValue(lUserID, out cam); }
            if (cam != null && cam.Plate != null)
            {
                ThreadPool.QueueUserWorkItem(s => Raise(lUserID, cam.Ip, cam.Plate));
            }
            return true;
        }

        /// <summary>
        /// Returns a new handle on each call but never calls fRealDataCallBack_V30 or draws into
        /// hPlayWnd, unlike the SDK, which streams video.
        /// </summary>
        public static int NET_DVR_RealPlay_V40(int iUserID, ref NET_DVR_PREVIEWINFO lpPreviewInfo, REALDATACALLBACK fRealDataCallBack_V30, IntPtr pUser)
        {
            return Interlocked.Increment(ref realPlay);
        }

        public static bool NET_DVR_StopRealPlay(int iRealHandle) { return true; }

        /// <summary>
        /// Closes the port's listener once no armed camera uses it. Called under the users lock.
        /// </summary>
        private static void Release(int port)
        {
            UdpClient udp;
            if (!listeners.TryGetValue(port, out udp)) return;
            foreach (Camera cam in users.Values)
            {
                if (cam.Armed && cam.Port == port) return;
            }
            listeners.Remove(port);
            udp.Close();
        }

        private static void Listen(UdpClient udp, int port)
        {
            IPEndPoint from = null;
            while (true)
            {
                try
                {
                    string text = Encoding.UTF8.GetString(udp.Receive(ref from)).Trim();
                    Camera cam = null;
                    int id = -1;
                    lock (users)
                    {
                        foreach (KeyValuePair<int, Camera> c in users)
                        {
                            if (c.Value.Armed && c.Value.Port == port) { c.Value.Plate = text; cam = c.Value; id = c.Key; }
                        }
                    }
                    if (cam != null) Raise(id, cam.Ip, text);
                }
                catch (Exception ex)
                {
                    lock (users)
                    {
                        UdpClient current;
                        if (!listeners.TryGetValue(port, out current) || current != udp) return;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the plate result and its picture in unmanaged memory, as the SDK hands them to the callback
        /// with the camera's user ID and IP.
        /// </summary>
        private static void Raise(int userId, string ip, string plate)
        {
            try
            {
                CSHK.MSGCallBack callBack = msgCallBack;
                if (callBack == null) return;
                byte[] jpg = BlankJpeg();
                DateTime now = DateTime.Now;
                NET_ITS_PLATE_RESULT result = new NET_ITS_PLATE_RESULT();
                result.struSnapFirstPicTime = new NET_DVR_TIME_V30 { wYear = (ushort)now.Year, byMonth = (byte)now.Month, byDay = (byte)now.Day, byHour = (byte)now.Hour, byMinute = (byte)now.Minute, bySecond = (byte)now.Second };
                result.struPlateInfo.sLicense = plate;
                result.dwPicNum = 1;
                result.struPicInfo = new NET_ITS_PICTURE_INFO[6];
                result.struPicInfo[0].dwDataLen = (uint)jpg.Length;
                result.struPicInfo[0].pBuffer = Marshal.AllocHGlobal(jpg.Length);
                Marshal.Copy(jpg, 0, result.struPicInfo[0].pBuffer, jpg.Length);
                int size = Marshal.SizeOf(typeof(NET_ITS_PLATE_RESULT));
                IntPtr pResult = Marshal.AllocHGlobal(size);
                try
                {
                    Marshal.StructureToPtr(result, pResult, false);
                    NET_DVR_ALARMER alarmer = new NET_DVR_ALARMER();
                    alarmer.lUserID = userId;
                    alarmer.sDeviceIP = ip;
                    callBack(COMM_ITS_PLATE_RESULT, ref alarmer, pResult, (uint)size, IntPtr.Zero);
                }
                finally
                {
                    Marshal.FreeHGlobal(pResult);
                    Marshal.FreeHGlobal(result.struPicInfo[0].pBuffer);
                }
            }
            catch (Exception ex) { }
        }

        private static byte[] BlankJpeg()
        {
            if (blankJpeg == null)
            {
                using (Bitmap bmp = new Bitmap(64, 48))
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Jpeg);
                    blankJpeg = ms.ToArray();
                }
            }
            return blankJpeg;
        }
    }
}
