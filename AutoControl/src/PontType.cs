/*
 * Gathers the point names used when reading and writing PLC points into public static string
 * fields of PontType. Each field's value is exactly its own identifier, so the text sent or looked
 * up matches the name used in code. They are static fields, not const, so they can be reassigned
 * at runtime and cannot serve as case labels in a switch. No field depends on another, and nothing
 * has to be called before they are read.
 */
namespace AutoControl
{
    /// <summary>
    /// 与PLC的通讯采用read和write的方式，根据PROFIGY中的点位类型，可读和可写的方式，将read或write先转换为FL或BL方式。在通过FL或者BL的方式，再将FL或BL转换为具体的方法，运行具体的方法。
    /// 在进行读或写时，调用到的是GetPontName方法的值。在调用到plcs时，判断是否还有映射的值。
    /// 在运行plc中的方法时，调用到的是connectType方法的值。
    /// public string GetPontName(string name){}方法用于plc读和写操作，
    /// public string connectType(){}用于具体方法的调用。
    /// </summary>
    public class PontType
    {
        /// <summary>
        /// Empty constructor. Every member is static, so an instance carries no state.
        /// </summary>
        public PontType()
        { }

        //点位中使用的名称
        //称重：当橡皮障在拉到100mm以下时。称重需要调动称重的csv文件，来取值。
        public static string Lmter = "Lmter";
        //此为切橡皮障的高度，当调用此点位时，表示橡胶板落下到指定高度切橡胶板
        public static string Height = "Height";
        //此为橡皮障处于最低的高度
        public static string EndHeight = "EndHeight";
        //此为橡皮障升降时的高度
        public static string CsHeight = "CsHeight";
        //此为橡皮障的称重
        public static string Weight = "Weight";
        //此为橡皮障的开和关
        public static string Open = "Open";
        /// <summary>
        /// Close has no comment of its own and follows Open; like every field here, its value is
        /// its own name.
        /// </summary>
        public static string Close = "Close";
        /// <summary>
        /// Stop also has no comment of its own; its value is "Stop".
        /// </summary>
        public static string Stop = "Stop";
        
        //此为橡皮障下落时，出出口挡橡皮障到位判断值。
        public static string GsDw = "GsDw";
        //当点击下落后
        public static string Down = "Down";
        //当使用输入激光时
        public static string Start = "Start";

        //---------------------------------橡皮障自动控制区域-------------------
        //进砣前橡皮障放下距离
        public static string FrontDis = "FrontDis";
        //砣前最后称重（手动录入八宝挡中属具称重）
        public static string yzWeight = "yzWeight";
        //砣中属具距离八宝挡开度
        public static string ShuGsDis = "ShuGsDis";
        //初始化复位
        public static string Reset = "Reset";
        //手动变自动切换
        public static string SdChange = "SdChange";
        //自动变手动
        public static string AutoChange = "AutoChange";
        //手动自动行进
        public static string SdPdGo = "SdPdGo";
        //手动自动停止
        public static string SdPdStop = "SdPdStop";
        //手动自动行进开关
        public static string SdCarFront = "SdCarFront";
        /// <summary>
        /// SdCarBack has no comment of its own and directly follows SdCarFront.
        /// </summary>
        public static string SdCarBack = "SdCarBack";
        //手动橡皮障上升
        public static string SdFmUp = "SdFmUp";
        /// <summary>
        /// SdFmDown has no comment of its own and directly follows SdFmUp.
        /// </summary>
        public static string SdFmDown = "SdFmDown";
        //砣后出口橡皮障移动距离
        public static string BackDis = "BackDis";
        //带宽称重值
        public static string DBminWeight="DBminWeight";
        //正在宁
        public static string Sding="Sding";
        /// <summary>
        /// 进砣前橡皮障  归位完成  初始化。当FL40的值为1时。才能进砣前橡皮障归位
        /// </summary>
        public static string Init = "Init";
        /// <summary>
        /// 自动行车行进
        /// </summary>
        public static string MoveCar = "MoveCar";

        /// <summary>
        /// 带宽工作风机开  此点位将逐渐废弃
        /// </summary>
        public static string FJOpen = "FJOpen";
        /// <summary>
        /// 带宽工作风机关
        /// </summary>
        public static string FJClose = "FJClose";
        //最大橡皮障升
        public static string MaxSheng = "MaxSheng";
        //最大橡皮障降
        public static string MaxOpen = "MaxOpen";
        //最大橡皮障起
        public static string MaxClose = "MaxClose";
        //前橡皮障完成信号
        public static string Over = "Over";

        //进砣前橡皮障  开橡皮障
        public static string PowerOn = "PowerOn";
        //进砣前橡皮障  降下
        public static string PowerDown = "PowerDown";

        /// <summary>
        /// 合厂门控制的。进砣前带宽启动。开合厂门控制开启启用
        /// </summary>
        public static string BeltDefaultStart = "BeltDefaultStart";

        //左侧风门
        public static string LeftFm = "LeftFm";
        //中部风门
        public static string MiddleFm = "MiddleFm";
        //右侧风门
        public static string RightFm = "RightFm";
        //第一选粉关
        public static string OneFmGd = "OneFmGd";
        //第二选粉关
        public static string TwoFmGd = "TwoFmGd";
        //第一选粉开
        public static string OneFmFk = "OneFmFk";
        //第二选粉开
        public static string TwoFmFk = "TwoFmFk";

        //砣段数
        public static string DownNumber = "DownNumber";
        //物料高度
        public static string MatterHeight = "MatterHeight";
    }
}
