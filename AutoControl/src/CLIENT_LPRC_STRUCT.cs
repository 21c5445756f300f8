using System;
using System.Runtime.InteropServices;

namespace AutoControl
{
    //GPIO参数
    public struct CLIENT_LPRC_GPIO_In_Statue
    {
        /// <summary>
        /// Each field is one byte on the native side, so the struct is four bytes long.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public char gpio_in0; //输入口1 的状态 0-未触发 1-已触发 
        [MarshalAs(UnmanagedType.U1)]
        public char gpio_in1; //输入口2 的状态
        [MarshalAs(UnmanagedType.U1)]
        public char gpio_in2; //输入口3 的状态
        [MarshalAs(UnmanagedType.U1)]
        public char gpio_in3; //预留 输入口
    }
    public struct CLIENT_LPRC_GPIO_Out_Statue
    {
        public char gpio_out1;    //输出口1 的状态  0-闭合 1-断开
        public char gpio_out2;       //输出口2 的状态
        public char gpio_out3;//lpr相机是否分时，0代表快门模式，1代表分时模式
    }

    //8.5.17人流量调用GPIO状态
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CLIENT_LPRC_GetGpioStateCallback(System.IntPtr chCLIENTIP, ref CLIENT_LPRC_GPIO_In_Statue pSerialData);

    //图片信息
    public struct CLIENT_LPRC_IMAGE_INFO
    {
        public int nWidth;	//宽度
        public int nHeight;//高度
        public int nPitch;	//跨距(图像宽度不为4的整数倍时,Pitch > 0 且 Pitch是4的整数倍，
                            //       否则Pitch直接为图像宽度。)
        public int nLen;	//存储近景图(pBuffer)所开辟的内存区大小
        /// <summary>
        /// ByValTStr holds at most 15 characters plus a terminator; longer text is cut off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]

        public string reserved;   //保留资源
        public System.IntPtr pBuffer; //图像数据指针
    }

    //用来区分相机的类型
    public enum CameraType : int
    {
        Gate = 0,
        Bulk = 1
    } ;

    //识别结果
    public struct CLIENT_LPRC_PLATE_RESULTEX
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string chCLIENTIP;   //相机IP
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string chLicense;    //车牌号码
        /// <summary>
        /// The image info is embedded by value, so its fields sit inline inside this struct.
        /// </summary>
        public CLIENT_LPRC_IMAGE_INFO pFullImage;   //全景图
    }
}
