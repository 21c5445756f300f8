/*
 * Declares the structs and Cdecl callback signatures through which a native device client library
 * reports connection changes, alarm and recognition results, JPEG pictures, serial data and
 * upgrade progress. The structs use sequential layout with ANSI strings, so each ByValTStr field
 * is an inline fixed-width byte buffer that is copied into a managed string. Each IntPtr field
 * points into native memory, and its byte count comes from a companion field (nLen, nsize). A
 * delegate instance handed to native code must stay referenced from managed code while native code
 * may still call it, or the garbage collector can reclaim it.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace AutoControl
{
    #region 通知类
    /// <summary>
    /// The field order and widths here must match the native declaration byte for byte, because
    /// sequential layout maps each field to the next native slot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CLIENT_LPRC_DEVDATA_INFO
    {
        /// <summary>
        /// Sixteen chars hold a dotted IPv4 address of at most 15 characters plus its terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string chIp;      //IP
        /// <summary>
        /// The data is not copied into managed memory here; read it through Marshal with nLen as
        /// the byte count, and only while the callback is running.
        /// </summary>
        public System.IntPtr pchBuf;     //识别结果
        public uint nLen;       //采集图片长度
        public int nStatus;   //设备状态1.报警 2.报警结束 3 查询历史图片
        /// <summary>
        /// The fixed 128-char reserved block keeps the struct the same size as its native
        /// counterpart.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string reserved;   //保留资源
    }

    //8.5.1连接事件回调
    //Connect 连接事件回调,当设备连上客户端后会回调
    //chCLIENTIP[IN]：设备的ip地址
    //nStatus[IN]：设备上线状态(SDK_SUCCESS成功,SDK_ERROR设备掉线)
    //dwUser[IN]：连接的用户数据缓冲区传入值
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CLIENT_LPRC_ConnectCallback(IntPtr chCLIENTIP, UInt32 nStatus, UInt32 dwUser);

    //8.5.2报警查询事件回调
    //Connect 报警查询事件回调触发,当设备有识别结果或者调用CLIENT_LPRC_QueryAlarms
    //查询图片记录接口后回调
    //alarmInfo[IN]：查询到的图片数据结构体
    //pUser[IN]：传入的用户数据缓冲区
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CLIENT_LPRC_AlarmCallback(ref CLIENT_LPRC_DEVDATA_INFO alarmInfo, UInt32 dwUser);

    //8.5.3报警结果Json数据Extern事件回调
    //Json数据Extern事件回调触发,当设备有车牌识别结果上传回调
    //pResultEx[IN]---Json数据接口识别结果首地址
    //nResultExLen[IN]---Json数据接口识别结果大小
    //dwUser[IN]：传入的用户数据缓冲区
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CLIENT_LPRC_DataEx2Callback(ref CLIENT_LPRC_PLATE_RESULTEX recResultEx, UInt32 dwUser);


    //8.5.5图片回调
    //Jpeg 图片事件回调触发,当设备有识别结果且设置了接受图片成功后图片通过此回调上传
    //JpegInfo[IN]：jpeg图片参数
    //pUser[IN]：传入的用户数据缓冲区
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CLIENT_LPRC_JpegCallback(ref CLIENT_LPRC_DEVDATA_INFO JpegInfo, UInt32 dwUser);

    //8.5.6串口数据回调
    //串口数据事件回调触发,当从串口返回数据后回调（为保存串口双工数据一致性，
    //串口数据上传回调触发后请及时保存或传递到其他线程处理，部分控制器及模块输出串口数据为空）
    //chCLIENTIP[IN]：设备的ip地址
    //pSerialData[IN]：串口数据缓冲区
    //dwUser[IN]：传入的用户数据缓冲区
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CLIENT_LPRC_SerialDataCallback(IntPtr chCLIENTIP, ref CLIENT_LPRC_DEVSERIAL_DATA pSerialData, UInt32 dwUser);

    /// <summary>
    /// pData is raw native memory of nsize bytes; copy it out before the callback returns so later
    /// processing does not depend on the native buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CLIENT_LPRC_DEVSERIAL_DATA
    {
        public IntPtr pData;        //串口数据或WIGNAND数据
        public int nsize;      //串口或WIGNAND数据长度
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string reserved;  //保留字段
    }
    #endregion

    #region 通知类


    /// <summary>
    /// Edges of the plate rectangle in image coordinates; width is Right - Left and height is
    /// Bottom - Top.
    /// </summary>
    public struct CLIENT_LPRC_PLATE_LOCATION
    {
        public Int32 Left;  //车牌图片左位置
        public Int32 Top;   //车牌图片顶位置
        public Int32 Right; //车牌图片右位置
        public Int32 Bottom; //车牌图片底位置
    };

    #endregion

    #region 升级回调
    ///5.3升级回调
    //status[OUT]：升级状态
    //send_size[OUT]：已发送大小
    //total_size[OUT]：总大小
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CLIENT_LPRC_UpgradeCallback(UInt32 status, UInt32 send_size, UInt32 total_size);
    #endregion

}
