/*
 * Runs one weighbridge loading lane. LoadsysConfig reads the lane, interface and device settings
 * into properties. StartService builds and starts the devices, giving each one this lane object,
 * and then starts the scale-watch thread. A plate, card or QR read goes through its setter to
 * GetHttpaddress for verification. In auto mode a chain of polling threads follows: tare, parking
 * countdown and valve, loading watch, then gross weighing. Each step hands off by setting flags
 * and starting the next thread the first time. The threads share the boolean flags, Weight,
 * JDQvalue and the order fields without locks, and RestStatus clears the per-truck state.
 */
using Communicatn;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Data;
using System.Windows.Forms;

namespace AutoControl
{
    /// <summary>
    /// Static settings such as addresses, relay points, credentials and the LED color are shared by
    /// every CSlane instance, so LoadsysConfig on any instance overwrites them for all of them. The
    /// geometry and PLC settings are per instance. LoadsysConfig must run before StartService,
    /// which reads LaneId, PlcModel, Rack, Slot and the camera credentials when it builds the
    /// devices.
    /// </summary>
    public class CSlane
    {
        #region 编辑参数

        /// <summary>   
        /// LED颜色
        /// </summary>   
        public static int LedColor
        {
            // Set from the LED device setting in LoadsysConfig. Every LED text written in this
            // class appends this number as its last comma-separated field.
            get;
            set;
        }
        /// <summary>   
        /// 校验接口地址

        /// </summary>   
        public static string CheckAddress
        {
            // GetHttpaddress appends "type=" straight onto this address, so the stored value must
            // already end with its query separator. An unconfigured interface leaves it empty, and
            // verification is then skipped.
            get;
            set;
        }
        /// <summary>   
        /// 料类名称
        /// </summary>   
        public static string Stone
        {
            get;
            set;
        }
        /// <summary>   
        /// 车道ID
        /// </summary>   
        public static string LaneId
        {
            // Names the shared memory in StartService, together with LaneId + "mux". It is also
            // sent as laneName in verification and copied into Terminal for the tare and gross
            // posts.
            get;
            set;
        }
        /// <summary>   
        /// 料类高度
        /// </summary>   
        private float StoneHeight
        {
            get;
            set;
        }
        /// <summary>   
        /// 继电器地址
        /// </summary>  
        public static string JdqUp1
        {
            get;
            set;
        }
        public static string JdqUp2
        {
            get;
            set;
        }
        public static string JdqDown1
        {
            get;
            set;
        }
        public static string JdqDown2
        {
            get;
            set;
        }
        public static string JdqPoint1
        {
            get;
            set;
        }
        public static string JdqPoint2
        {
            get;
            set;
        }
        /// <summary>   
        /// 料仓半径
        /// </summary>   
        private float StoneCircle
        {
            get;
            set;
        }
        /// <summary>   
        /// 检测结束进入开阀时间
        /// </summary>   
        private int OpenFaTime
        {
            // Countdown length in whole seconds, from the truck first being seen parked until
            // FmOpen tries the valve. It is read with int.Parse, so a decimal setting makes
            // LoadsysConfig throw.
            get;
            set;
        }
        /// <summary>   
        /// 雷达安装距离地面高度

        /// </summary>   
        private float LedaDisFloorHig
        {
            // Read in the FmOpen parked test. The difference between this value and BackOneDis is
            // also what gets saved into SaveLedaToCarGroundLength.
            get;
            set;
        }
        /// <summary>   
        /// 地面到开阀底部最小距离
        /// </summary>   
        private float StoneMinHeight
        {
            get;
            set;
        }
        /// <summary>   
        /// 料仓高度
        /// </summary>   
        private float LsHeight
        {
            get;
            set;
        }
        /// <summary>   
        /// 物料密度
        /// </summary>   
        private float Liaomidu
        {
            get;
            set;
        }
        /// <summary>   
        /// 料堆上口长度
        /// </summary>   
        private float TxupLength
        {
            get;
            set;
        }
        /// <summary>   
        /// 料堆斜坡高度
        /// </summary>   
        private float LjxzHeight
        {
            get;
            set;
        }
        /// <summary>   
        /// 料仓下料口到地面高度
        /// </summary>   
        private float XlHeight
        {
            get;
            set;
        }
        /// <summary>   
        /// 休止角
        /// </summary>   
        private float Djjiaodu
        {
            get;
            set;
        }
        /// <summary>   
        /// 没车时码头高度
        /// </summary>
        private float NoCarHeight
        {
            get;
            set;
        }
        /// <summary>   
        /// 停车位前端距离发车雷达距离

        /// </summary>   
        private float Stoplength
        {
            // Added as a margin in the FmOpen parked test, so a larger value lets the truck count
            // as parked at a larger BackOneDis.
            get;
            set;
        }
        /// <summary>   
        /// LOCAL 图片服务器地址
        /// </summary>   
        private string LocalAddress
        {
            get;
            set;
        }
        /// <summary>
        /// Lane mode switch from the lane settings. "Y" makes GetHttpaddress query the verification
        /// interface; any other value starts hand loading directly. "N" also makes CheckCarDb power
        /// the PLC on as soon as a truck is on the scale. It stays null if the lane settings fail
        /// to load, and the Equals calls on it then throw.
        /// </summary>
        private string sfyl
        {
            get;
            set;
        }
        /// <summary>   
        /// 称皮上传地址
        /// </summary>   
        public static string TareInterface
        {
            get;
            set;
        }
        /// <summary>   
        /// 称重上传地址
        /// </summary>   
        public static string GrossInterface
        {
            get;
            set;
        }
        /// <summary>   
        /// 打印上传地址
        /// </summary>   
        public static string PrintInterface
        {
            get;
            set;
        }
        /// <summary>   
        /// 图片上传地址
        /// </summary>
        public static string ImgAddress
        {
            get;
            set;
        }
        /// <summary>   
        /// 地磅稳定最小插值数量
        /// </summary>   
        private string Wd_Weight
        {
            // Passed as text, together with Wd_Number, to the scale's DBstatus check on every tare
            // and gross attempt. Both stay null when their settings are missing.
            get;
            set;
        }
        /// <summary>   
        /// 地磅稳定数量
        /// </summary>   
        private string Wd_Number
        {
            get;
            set;
        }
        /// <summary>   
        /// 地磅最小重量
        /// </summary>   
        public float Min_Weight
        {
            // Threshold used for several decisions: above it a truck counts as on the scale and
            // below it as gone, tare and gross need a weight above it, and loading stops once
            // preload minus current weight drops under it. It stays 0 when the setting is missing.
            get;
            set;
        }
        /// <summary>   
        /// 抓拍账户
        /// </summary>   
        public static string UserName
        {
            // LoadsysConfig assigns this and Password from the zpCAM, then kxCAM1, then sbCAM
            // settings. The last configured pair is therefore what StartService hands to both CSHK
            // instances.
            get;
            set;
        }
        /// <summary>   
        /// 抓拍密码
        /// </summary>   
        public static string Password
        {
            get;
            set;
        }
        /// <summary>   
        /// 西门子PLC型号

        /// </summary>   
        private string PlcModel
        {
            get;
            set;
        }
        /// <summary>   
        /// Plcslot编号

        /// </summary>   
        private string Slot
        {
            get;
            set;
        }
        /// <summary>   
        /// Plcrack编号

        /// </summary>   
        private string Rack
        {
            get;
            set;
        }
        /// <summary>   
        /// 放料阀门台数
        /// </summary>   
        private static int FmNumber
        {
            get;
            set;
        }
        /// <summary>   
        /// 雷达安装高度
        /// </summary>   
        public static float gsInstallHeight
        {
            get;
            set;
        }
        #endregion

        #region 逻辑判断参数
        /// <summary>   
        /// 是否正在装车
        /// </summary>   
        private bool IsLoading { get; set; }
        /// <summary>   
        /// 是否正在检测
        /// </summary>   
        private bool IsChecked { get; set; }
        /// <summary>   
        /// 是否定高
        /// </summary>   
        private bool IsDing { get; set; }
        /// <summary>   
        /// 是否开阀
        /// </summary>   
        private bool IsOpen { get; set; }
        /// <summary>   
        /// 开始地磅稳定
        /// </summary>   
        private bool IsWd { get; set; }

        /// <summary>   
        /// 继电器光幕1点位
        /// </summary>   
        public static string Gate1Point { get; set; }
        /// <summary>   
        /// 继电器光幕2点位
        /// </summary>   
        public static string Gate2Point { get; set; }
        /// <summary>   
        /// 继电器光幕3点位
        /// </summary>   
        public static string Gate3Point { get; set; }
        /// <summary>   
        /// 继电器光幕4点位
        /// </summary>   
        public static string Gate4Point { get; set; }
        /// <summary>   
        /// 继电器上升1点位
        /// </summary>   
        public static string u1 { get; set; }
        /// <summary>   
        /// 继电器上升2点位
        /// </summary>   
        public static string u2 { get; set; }
        /// <summary>   
        /// 继电器上升3点位
        /// </summary>   
        public static string u3 { get; set; }
        /// <summary>   
        /// 继电器上升4点位
        /// </summary>   
        public static string u4 { get; set; }
        /// <summary>   
        /// 继电器下降1点位
        /// </summary>   
        public static string d1 { get; set; }
        /// <summary>   
        /// 继电器下降2点位
        /// </summary>   
        public static string d2 { get; set; }
        /// <summary>   
        /// 继电器下降3点位
        /// </summary>   
        public static string d3 { get; set; }
        /// <summary>   
        /// 继电器下降4点位
        /// </summary>   
        public static string d4 { get; set; }
        /// <summary>   
        /// 光幕遮挡激光红线
        /// </summary>   
        public static string Laser1Screen { get; set; }
        /// <summary>   
        /// 光幕遮挡激光红线
        /// </summary>   
        public static string Laser2Screen { get; set; }
        /// <summary>   
        /// 光幕遮挡激光红线
        /// </summary>   
        public static string Laser3Screen { get; set; }
        /// <summary>   
        /// 光幕遮挡激光红线
        /// </summary>   
        public static string Laser4Screen { get; set; }
        /// <summary>   
        /// 保存雷达平度测量的距离码头真实地面长度

        /// </summary>   
        public string SaveLedaToCarGroundLength { get; set; }
        /// <summary>   
        /// 保存码头车棒长度

        /// </summary>   
        public string SaveCarBang { get; set; }
        /// <summary>   
        /// 车帮高度

        /// </summary>   
        public string CarBangHeight { get; set; }
        #endregion

        #region 委托及事件       

        private float _weight;
        public float Weight
        {
            get
            {
                return _weight;
            }
            // Every set raises WeightChanged and then writes the weight text to shared memory,
            // even when the value is unchanged. _SharedMemory is created only in StartService, so
            // nothing may set Weight before that.
            set
            {
                _weight = value;
                WeightChanged?.Invoke(this);
                _SharedMemory.WriteToSharedMemory(Weight.ToString());
            }
        }
        /// <summary>
        /// FmOpen sets this to true once the valve is opened, and the setter raises ViewChage on
        /// every assignment.
        /// </summary>
        private bool _viewChage;

        public bool ViewChange
        {
            get { return _viewChage; }
            set
            {
                _viewChage = value;
                ViewChage?.Invoke(this);
            }
        }
        private string _evmstr;
        public string EvmStr
        {
            get
            {
                return _evmstr;
            }
            set
            {
                // A code is taken only when it is not empty, is longer than five characters and
                // differs from the last code kept. For example "12345" is dropped, while "123456"
                // is stored, logged, announced and verified. A null value passes the empty test
                // and then throws at Length.
                if (!"".Equals(value))
                {
                    if (value.Length > 5)
                    {
                        if (value != _evmstr)
                        {
                            _evmstr = value;

                            Log.WriteLog("二维码" + EvmStr.ToString());

                            evmChanged?.Invoke(this);

                            // Verification runs synchronously on the thread that assigned the
                            // code. The assignment therefore blocks through the HTTP request and
                            // any sleeps inside GetHttpaddress.
                            this.GetHttpaddress(_evmstr, CheckAddress, TypeCode.Qr);
                        }
                    }
                }

            }
        }
        private string _platenumber;
        public string PlateNumBer
        {
            get
            {
                return _platenumber;
            }
            set
            {
                // Same filter as EvmStr but with a length above four, so five characters is the
                // shortest plate accepted. A repeat is ignored, so the same plate is verified
                // again only after RestStatus clears _platenumber.
                if (!"".Equals(value))
                {
                    if (value.Length > 4)
                    {
                        if (value != _platenumber)
                        {
                            Log.WriteLog("Value和车牌是否相等:" + value.ToString());
                            Log.WriteLog("_platenumber是否和Value相等:" + this._platenumber);
                            _platenumber = value;
                            PlateNumberChanged?.Invoke(this);
                            this.GetHttpaddress(_platenumber, CheckAddress, TypeCode.PlateNumber);
                        }
                    }
                }

            }
        }
        private string _platenumberpath;

        public string PlateNumberImagePath
        {
            get
            {
                return _platenumberpath;
            }
            set
            {
                _platenumberpath = value;
                PlateNumberPathChanged?.Invoke(this);
            }
        }
        private string _cardnum;
        public string CardNum
        {
            get
            {
                return _cardnum;
            }
            set
            {
                if (!"".Equals(value))
                {
                    if (value.Length > 4)
                    {
                        if (value != _cardnum)
                        {
                            _cardnum = value;
                            Log.WriteLog("接收到卡号" + _cardnum.ToString());
                            // Unlike the plate and QR setters, the card is verified before
                            // CardChanged is raised, so handlers of that event run after
                            // GetHttpaddress has returned.
                            this.GetHttpaddress(_cardnum, CheckAddress, TypeCode.CardNo);
                            CardChanged?.Invoke(this);
                        }
                    }
                }

            }
        }
        private string _jdqvalue;
        public string JDQvalue
        {

            get
            {
                return _jdqvalue;
            }
            set
            {
                // Raw relay-board status text. TareCheck and GrossCheck read each curtain state
                // from it by position, so they depend on the "name:True/False" list form that
                // TareCheck also writes as its default.
                _jdqvalue = value;

                this.JDQvalueChanged?.Invoke(this);
            }
        }
        private string _cameraimg;

        /// <summary>
        /// The latest capture reference. The tare and gross uploads send it as pic_url, with
        /// BussnessId as order_id.
        /// </summary>
        public string Cameraimg
        {

            get
            {
                return _cameraimg;
            }
            set
            {
                _cameraimg = value;

                this.CamervalueChange?.Invoke(this);
            }
        }

        private string _erroinfo;
        /// <summary>
        /// The ErroInfo, WarnInfo and OkInfo setters raise their events on every assignment. The
        /// same text set twice notifies twice, and each of several OkInfo sets in a row is
        /// reported.
        /// </summary>
        public string ErroInfo
        {
            get
            {
                return _erroinfo;

            }
            set
            {
                _erroinfo = value;
                this.ErroValueChanged?.Invoke(this);
            }
        }

        private string _warninfo;
        public string WarnInfo
        {
            get
            {
                return _warninfo;

            }
            set
            {
                _warninfo = value;
                this.WarnValueChanged?.Invoke(this);
            }
        }
        private string _okinfo;
        public string OkInfo
        {
            get
            {
                return _okinfo;

            }
            set
            {
                _okinfo = value;
                this.OKValueChanged?.Invoke(this);
            }
        }
        private string _plcvalue;
        /// <summary>
        /// Filled by PlcRevValue_OnValueChanged with "key:value" text for each changed PLC point.
        /// </summary>
        public string PlcValue
        {
            get
            {
                return _plcvalue;
            }
            set
            {
                _plcvalue = value;
                this.PlcValueChanged?.Invoke(this);
            }
        }

        private float _hgsonevalue;
        public float HeguangshanOnelength
        {
            get
            {
                return _hgsonevalue;
            }
            set
            {
                _hgsonevalue = value;
                this.HgsOneValueChanged?.Invoke(this);
            }
        }
        private float _sgsonevalue;

        /// <summary>
        /// FmOpen needs this above 0.1 before it checks the parking position. CheckMatterHeight
        /// compares it with the carheight column of the material table.
        /// </summary>
        public float ShuguangshanOnelength
        {
            get
            {
                return _sgsonevalue;
            }
            set
            {
                _sgsonevalue = value;
                this.ShugsOneValueChanged?.Invoke(this);
            }
        }
        private float _frontonedis;

        public float FrontOneDis
        {
            get
            {
                return _frontonedis;

            }
            set
            {
                _frontonedis = value;
                this.FrontOneValueChanged?.Invoke(this);
            }
        }
        private float _backonedis;

        /// <summary>
        /// Read by the FmOpen parked test; the setter raises BackOneValueChanged on each
        /// assignment.
        /// </summary>
        public float BackOneDis
        {
            get
            {
                return _backonedis;

            }
            set
            {
                _backonedis = value;
                this.BackOneValueChanged?.Invoke(this);
            }
        }


        private string _tareWeight;
        /// <summary>
        /// Text that is first filled from the verification response's tareWeight and then replaced
        /// by the measured weight after a successful tare. GrossCheck parses it to compute
        /// JzWeight, so a non-numeric value skips that display.
        /// </summary>
        public string TareWeight
        {
            get
            {
                return _tareWeight;
            }
            set
            {
                _tareWeight = value;
                this.TareValueChanged?.Invoke(this);
            }
        }
        private string _grossWeight;
        public string GrossWeight
        {
            get
            {
                return _grossWeight;
            }
            set
            {
                _grossWeight = value;
                this.GrossValueChanged?.Invoke(this);
            }
        }
        /// <summary>   
        /// 车宽
        /// </summary>   
        public float WidthCar { get; set; }
        /// <summary>   
        /// 车高

        /// </summary>   
        public float HeightCar { get; set; }
        /// <summary>   
        /// 车长
        /// </summary>   
        public float LengthCar { get; set; }
        /// <summary>   
        /// 重量改变委托及事件
        /// </summary>   
        public event LaneEvent WeightChanged;
        /// <summary>   
        /// 动态二微码
        /// </summary>   
        public event LaneEvent evmChanged;
        /// <summary>   
        ///刷卡事件委托
        /// </summary>   
        public event LaneEvent CardChanged;
        /// <summary>   
        ///车牌获取事件委托
        /// </summary>   
        public event LaneEvent PlateNumberChanged;
        /// <summary>   
        ///车牌图片获取事件委托
        /// </summary>   
        public event LaneEvent PlateNumberPathChanged;
        /// <summary>   
        ///继电器状态改变委托及事件
        /// </summary>   
        public event LaneEvent JDQvalueChanged;
        /// <summary>   
        ///摄像头抓拍改变委托及事件
        /// </summary>   
        public event LaneEvent CamervalueChange;
        /// <summary>   
        ///错误信息改变委托及事件
        /// </summary>   
        public event LaneEvent ErroValueChanged;
        /// <summary>   
        ///警告信息改变委托及事件
        /// </summary>   
        public event LaneEvent WarnValueChanged;
        /// <summary>   
        ///正常信息改变委托及事件
        /// </summary>   
        public event LaneEvent OKValueChanged;
        /// <summary>   
        ///PLC状态委托及事件
        /// </summary>   
        public event LaneEvent PlcValueChanged;
        /// <summary>   
        ///黄果山刻度外部量
        /// </summary>   
        public event LaneEvent HgsOneValueChanged;
        /// <summary>   
        ///曙光山刻度外部量
        /// </summary>   
        public event LaneEvent ShugsOneValueChanged;

        /// <summary>   
        ///无线模块1距离
        /// </summary>   
        public event LaneEvent FrontOneValueChanged;
        /// <summary>   
        ///无线模块1距离
        /// </summary>   
        public event LaneEvent BackOneValueChanged;
        /// <summary>   
        ///超时报警
        /// </summary>   
        public event LaneEvent CsbValueChanged;

        /// <summary>
        /// Raised by the ViewChange setter.
        /// </summary>
        public event LaneEvent ViewChage;

        public event LaneEvent TareValueChanged;

        public event LaneEvent GrossValueChanged;

        /// <summary>
        /// Raised by CheckCarDb just before RestStatus, when a weighed truck drops below
        /// Min_Weight.
        /// </summary>
        public event LaneEvent ClearChanged;
        #endregion

        public string CheckOrder { get; set; }
        public string OrderCode { get; set; }
        public string CarNum { get; set; }
        /// <summary>
        /// Preload text from the verification response. It is parsed on every loading poll and
        /// written to the PLC by RestPlcPoint, so a non-numeric value makes the closing test throw
        /// and the loading loop skip that pass.
        /// </summary>
        public string YzWight { get; set; }
        public float JzWeight { get; set; }
        public string OrderType { get; set; }
        public string OrderId { get; set; }
        public string BussnessId { get; set; }
        public string StoneId { get; set; }
        public string Terminal { get; set; }
        public float Jsheight { get; set; }

        public string LaneStoneName { get; set; }
        public float DownLength { get; set; }
        /// <summary>
        /// Copied from OrderCode when loading starts in Open or HandOpen. Close, HandClose and
        /// RestStatus leave it as it is.
        /// </summary>
        public string LoadOrderNum { get; private set; }

        private bool _running;
        /// <summary>
        /// Set to true at the end of a successful StartService and to false in StopService.
        /// </summary>
        public bool Running { get { return _running; } set { _running = value; } }
        /// <summary>
        /// True once FmOpen has seen the truck parked, and OldTime is only recorded while it turns
        /// true. It is cleared when the truck is seen out of position, and by Close, HandClose and
        /// RestStatus.
        /// </summary>
        private bool IsStop = false;
        /// <summary>
        /// HandleCheckWeighthread writes its LED text while this is false. HandClose and RestStatus
        /// set it back to false.
        /// </summary>
        private bool HandSendLed = false;
        /// <summary>   
        /// 是否称过皮
        /// </summary>   
        public bool CheckDBCheck = false;
        /// <summary>   
        /// 装车开阀门
        /// </summary>   
        public bool OpenFa = false;
        /// <summary>   
        /// 车厢尺寸
        /// </summary>   
        public string Ches = string.Empty;
        /// <summary>   
        /// 店面到车厢底板高度
        /// </summary>   
        public float FloorToCarGroundHeight = 0;
        /// <summary>   
        /// 地面到车厢底板高度
        /// </summary>   
        public float CarDeepLength = 0;

        public bool IsOver = false;
        /// <summary>   
        /// 是否自动称皮刷新
        /// </summary>   
        private bool isCheckTare = false;
        /// <summary>   
        /// 是否自动称毛刷新
        /// </summary>   
        private bool isCheckGross = false;
        #region 线程
        /// <summary>   
        /// 检测数据库车辆线程

        /// </summary>   
        private Thread CheckDbCar;
        /// <summary>   
        /// 开阀线程
        /// </summary>   
        private Thread OpenFm;
        /// <summary>   
        /// 装车线程
        /// </summary>   
        private Thread CheckWeight;
        /// <summary>   
        /// 自动称皮线程
        /// </summary>   
        private Thread CheckTare;
        /// <summary>   
        /// 自动称毛线程
        /// </summary>   
        private Thread CheckGross;

        /// <summary>   
        /// 手工装车线程
        /// </summary>   
        private Thread HandCheckWeight;
        #endregion

        #region 设备操作对象

        /// <summary>   
        ///对象地磅设备
        /// </summary>   
        public CSLoadometer _LoadoMeter;
        /// <summary>   
        ///对象LED
        /// </summary>   
        public CSLed _LedConn;
        /// <summary>   
        ///对象继电器
        /// </summary>   
        public CSJDQ _Jdq;
        /// <summary>   
        ///对象抓拍
        /// </summary>   
        public CSHK _Chk;
        /// <summary>   
        ///对象抓拍
        /// </summary>   
        public CSHK _SbCamer;
        /// <summary>   
        /// 对象Plc
        /// </summary>   
        public CsPlc _Plc;
        /// <summary>   
        /// 对象扫码
        /// </summary>   
        public CSScan _Scan;
        private CSCard _CardConn;
        /// <summary>   
        /// 对象语音
        /// </summary>   
        public CsReader _csReader;
        #endregion
        #region 数据读取缓存处理对象
        /// <summary>
        /// LoadsysConfig reads the same helper objects after each LoadConfig call, so each value is
        /// copied into a property before the next call refills them.
        /// </summary>
        private LaneHelper _LaneHelper;
        private DeviceHelper _DeviceHelper;
        private InterfaceHelper _InterfaceHelper;
        #endregion

        /// <summary>
        /// Moment FmOpen first saw the truck parked; the countdown is measured from it.
        /// </summary>
        DateTime OldTime;
        #region 绑定操作对象

        /// <summary>   
        ///物料
        /// </summary>   
        public Matter matter;
        /// <summary>
        /// One builder that is passed to every DBstatus call, from both TareCheck and GrossCheck.
        /// </summary>
        StringBuilder checkWeightStatus;
        /// <summary>   
        ///共享内存
        /// </summary>  
        private SharedMemoryHelper _SharedMemory;
        /// <summary>
        /// Null until LoadsysConfig runs; CheckMatterHeight reads its carheight and matterHeight
        /// columns.
        /// </summary>
        DataTable dt;
        #endregion


        #region 初始方法

        /// <summary>   
        ///CS车道实例化方法
        /// </summary>   
        public CSlane()
        {
            #region 实例化对象
            // The worker threads are only created here. Each one is started later at most once,
            // behind a ThreadState.Unstarted check, because a Thread cannot be started twice.
            // Their loops keep running after that and are re-armed through flags for each new
            // truck.
            _LaneHelper = new LaneHelper();
            _DeviceHelper = new DeviceHelper();
            _InterfaceHelper = new InterfaceHelper();
            checkWeightStatus = new StringBuilder();
            matter = new Matter();//实例化物料对象
            #region 必须线程
            CheckDbCar = new Thread(new ThreadStart(CheckCarDb));//检测磅上面的车辆是否下磅对象
            CheckWeight = new Thread(new ThreadStart(CheckWeighthread));//地磅检测装车对象
            OpenFm = new Thread(new ThreadStart(FmOpen));//开阀门对象
            CheckTare = new Thread(new ThreadStart(TareCheck));//自动开启称皮线程
            CheckGross = new Thread(new ThreadStart(GrossCheck));//自动开启称毛线程
            #endregion
            #region 线程

            HandCheckWeight = new Thread(new ThreadStart(HandleCheckWeighthread));//地磅手动检测装车对象
            #endregion
            #endregion
        }

        #endregion

        #region 处理业务逻辑方法
        /// <summary>   
        ///加载系统运行参数方法

        /// </summary>   
        public void LoadsysConfig()
        {
            #region 编辑参数
            // Every float.Parse and int.Parse below throws on a blank or malformed setting, and
            // nothing in this method catches it. One bad value ends LoadsysConfig and leaves the
            // later settings unread.
            if (LoadConfig.loadLaneConfig(_LaneHelper))
            {
                Stone = _LaneHelper.stoneName;
                LaneId = _LaneHelper.laneid;
                StoneCircle = float.Parse(_LaneHelper.MatterRadlength);
                OpenFaTime = int.Parse(_LaneHelper.RightTime);
                LedaDisFloorHig = float.Parse(_LaneHelper.JgInstallHeight);
                StoneMinHeight = float.Parse(_LaneHelper.FmDownDistFloor);
                LsHeight = float.Parse(_LaneHelper.lsHeight);//料仓高度
                Liaomidu = float.Parse(_LaneHelper.MatterDensity);//物料密度
                TxupLength = float.Parse(_LaneHelper.mattUpWidth);//料堆上口长度
                LjxzHeight = float.Parse(_LaneHelper.matteditNumber);//料堆斜置高度
                XlHeight = float.Parse(_LaneHelper.downeditNumber);//料斗下料口高度
                Djjiaodu = float.Parse(_LaneHelper.stackingAngle);//休止角
                NoCarHeight = float.Parse(_LaneHelper.OkHeight);//空驶时码头高度
                StoneHeight = float.Parse(_LaneHelper.FmupdistFloor);
                gsInstallHeight = float.Parse(_LaneHelper.GsInstallHeight);//雷达安装高度
                Stoplength = float.Parse(_LaneHelper.otherlength);
                LocalAddress = _LaneHelper.LocalAddress;
                sfyl = _LaneHelper.sfyl;
                FmNumber = int.Parse(_LaneHelper.fmnumber);
            }
            else
            {
                // Missing lane settings only show a message. The lane values, including sfyl, keep
                // whatever they held, and loading of the interfaces and devices goes on.
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("车道基础信息需要配置");
            }
            // The material table is read whether or not the lane settings loaded.
            this.dt = matter.GetAllMatter();//料尖比配置
            // A missing interface leaves its address empty. For CheckAddress that makes
            // GetHttpaddress skip the verification request.
            if (LoadConfig.loadInterface(_InterfaceHelper, "校验接口"))
            {
                CheckAddress = _InterfaceHelper.InterfaceAddress;//校验接口地址
            }
            else
            {
                CheckAddress = "";
            }
            if (LoadConfig.loadInterface(_InterfaceHelper, "称皮接口"))
            {
                TareInterface = _InterfaceHelper.InterfaceAddress;//称皮接口地址
            }
            else
            {
                TareInterface = "";

            }

            if (LoadConfig.loadInterface(_InterfaceHelper, "称毛接口"))
            {
                GrossInterface = _InterfaceHelper.InterfaceAddress;//称毛接口地址
            }
            else
            {
                GrossInterface = "";

            }

            if (LoadConfig.loadInterface(_InterfaceHelper, "图片接口"))
            {
                ImgAddress = _InterfaceHelper.InterfaceAddress;//图片接口地址
            }
            else
            {
                ImgAddress = "";
            }

            if (LoadConfig.loadInterface(_InterfaceHelper, "打印接口"))
            {
                PrintInterface = _InterfaceHelper.InterfaceAddress;//打印接口地址
            }
            else
            {
                PrintInterface = "";
            }

            // When the minimum weight is missing, Min_Weight stays at its default 0, so any
            // positive weight counts as a truck on the scale.
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.DB, DevicesPro.DBminNum))
            {
                Min_Weight = float.Parse(_DeviceHelper.deviceValue);//地磅最小重量
            }
            else
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("地磅最小重量未配置，请先配置数据");
            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.DB, DevicesPro.DBWdNum))
            {
                Wd_Number = _DeviceHelper.deviceValue;//地磅稳定数量
            }
            else
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("地磅稳定数量未配置，请先配置");
            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.DB, DevicesPro.DBWdMinMum))
            {
                Wd_Weight = _DeviceHelper.deviceValue;//地磅稳定最小插值数量

            }
            else
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("地磅稳定最小插值数量未配置，请先配置");
            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.LED, DevicesPro.LedColor))
            {
                LedColor = int.Parse(_DeviceHelper.deviceValue);//led颜色

            }
            else
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("LED颜色未配置，请先配置");
            }
            // Each curtain point is stored twice, as LaserNScreen and GateNPoint. TareCheck and
            // GrossCheck look up the Laser names, and an empty name means that curtain is not
            // checked.
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.y1))
            {
                Laser1Screen = Gate1Point = _DeviceHelper.deviceValue;//继电器1光幕点位

            }
            else
            {
                Laser1Screen = Gate1Point = "";

            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.y2))
            {
                Laser2Screen = Gate2Point = _DeviceHelper.deviceValue;//继电器2光幕点位

            }
            else
            {
                Laser2Screen = Gate2Point = "";

            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.y3))
            {
                Laser3Screen = Gate3Point = _DeviceHelper.deviceValue;//继电器3光幕点位

            }
            else
            {
                Laser3Screen = Gate3Point = "";

            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.y4))
            {
                Laser4Screen = Gate4Point = _DeviceHelper.deviceValue;//继电器4光幕点位

            }
            else
            {
                Laser4Screen = Gate4Point = "";

            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.u1))
            {
                u1 = _DeviceHelper.deviceValue;//继电器上升1点位

            }
            else
            {
                u1 = "";

            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.u2))
            {
                u2 = _DeviceHelper.deviceValue;//继电器上升2点位

            }
            else
            {
                u2 = "";

            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.u3))
            {

                u3 = _DeviceHelper.deviceValue;//继电器上升3点位
            }
            else
            {
                u3 = "";



            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.u4))
            {
                u4 = _DeviceHelper.deviceValue;//继电器上升4点位

            }
            else
            {
                u4 = "";

            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.d1))
            {
                d1 = _DeviceHelper.deviceValue;//继电器下降1点位

            }
            else
            {
                d1 = "";

            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.d2))
            {
                d2 = _DeviceHelper.deviceValue;//继电器下降2点位

            }
            else
            {
                d2 = "";

            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.d3))
            {
                d3 = _DeviceHelper.deviceValue;//继电器下降3点位

            }
            else
            {
                d3 = "";

            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.JDQ, DevicesPro.d4))
            {

                d4 = _DeviceHelper.deviceValue;//继电器下降4点位

            }
            else
            {
                d4 = "";

            }
            // An unconfigured PLC model is set to "" before the message, while a missing slot or
            // rack keeps its earlier value. All three are handed to CsPlc in StartService.
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.Plc, DevicesPro.PlcModel))
            {
                PlcModel = _DeviceHelper.deviceValue;//Plc型号

            }
            else
            {
                PlcModel = "";
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Plc型号未配置，请先配置");
            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.Plc, DevicesPro.Slot))
            {
                Slot = _DeviceHelper.deviceValue;//Plc slot型号
            }
            else
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Plc slot 未配置，请先配置");
            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.Plc, DevicesPro.Rack))
            {
                Rack = _DeviceHelper.deviceValue;//Plcrack型号
            }
            else
            {
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Plc Rack未配置，请先配置");
            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.zpCAM, DevicesPro.UserName))
            {
                UserName = _DeviceHelper.deviceValue;
            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.zpCAM, DevicesPro.PassWord))
            {
                Password = _DeviceHelper.deviceValue;
            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.kxCAM1, DevicesPro.UserName))
            {
                UserName = _DeviceHelper.deviceValue;
            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.kxCAM1, DevicesPro.PassWord))
            {
                Password = _DeviceHelper.deviceValue;
            }

            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.sbCAM, DevicesPro.UserName))
            {
                UserName = _DeviceHelper.deviceValue;
            }
            if (LoadConfig.loadDevicesPro(_DeviceHelper, DeviceType.sbCAM, DevicesPro.PassWord))
            {
                Password = _DeviceHelper.deviceValue;
            }
            #endregion
        }

        /// <summary>   
        ///车道获取校验地址方法

        /// </summary>   
        /// <param name="IndexCode">查询条件</param>
        /// <param name="Checkaddress">系统接口</param>
        /// <param name="Type">接口类型</param>       
        private void GetHttpaddress(string IndexCode, string Checkaddress, string Type)
        {
            #region 数据校验
            // Everything below, including the HTTP call and the JSON reads, runs inside this try.
            // Any exception, such as a missing key in the response, ends in the final catch, which
            // reports a missing reservation.
            try
            {
                if (this.sfyl.Equals("Y"))
                {
                    if (Checkaddress != "" && IndexCode != "")
                    {
                        #region 判断是否已经车牌和卡号是否校验，以及校验地址是否正常
                        // Once a read has been verified, later plate, card or QR reads skip the
                        // query until Close, HandClose or RestStatus clear IsChecked.
                        if (!this.IsChecked)
                        {
                            #region 执行校验方法
                            using (HttpClient httpClient = new HttpClient())
                            {
                                string url = string.Empty;
                                httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
                                if (Type == TypeCode.PlateNumber)
                                {
                                    // Plates are trimmed and other codes are lower-cased. For
                                    // example, a plate " ABC123 " adds "type=" + Type +
                                    // "&value=ABC123&laneName=" + LaneId to the address. Values
                                    // are concatenated without URL encoding.
                                    url = Checkaddress + "type=" + Type + "&value=" + IndexCode.Trim() + "&laneName=" + CSlane.LaneId;//拼接串
                                }
                                else
                                {
                                    url = Checkaddress + "type=" + Type + "&value=" + IndexCode.ToLower() + "&laneName=" + CSlane.LaneId;//拼接串
                                }
                                Log.WriteLog("接口地址:" + url.ToString());
                                // The request and the body read block with .Result, so the calling
                                // setter waits for the server. A network failure surfaces as an
                                // AggregateException and reaches the outer catch.
                                HttpResponseMessage response = httpClient.GetAsync(url).Result;
                                string responseBodyAsText = response.Content.ReadAsStringAsync().Result;
                                JObject jo = (JObject)JsonConvert.DeserializeObject(responseBodyAsText);//返回结果转成对象  
                                // The response must carry status, info and data.status. A missing
                                // key makes the JObject indexer give null and ToString throw,
                                // which also ends in the outer catch.
                                string codeinfo = jo["status"].ToString();//返回状态
                                string infoOri = jo["info"].ToString();//信息
                                string status = jo["data"]["status"].ToString();//车辆状态
                                Log.WriteLog("卡号:" + IndexCode);
                                Log.WriteLog("状态:" + codeinfo);
                                #region 判断返回值
                                // Status "0" shows the error for three seconds, and RestStatus
                                // then forgets the read codes so the truck can present its plate,
                                // card or code again.
                                if (codeinfo.Equals("0"))
                                {
                                    #region 显示异常信息
                                    try
                                    {
                                        this._LedConn.Write("校验数据异常,,,," + CSlane.LedColor.ToString());
                                        this.ErroInfo = "校验数据异常" + infoOri.ToString();
                                        Log.WriteLog("数据校验异常" + infoOri);
                                        Thread.Sleep(3000);
                                        this.RestStatus();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    return;
                                    #endregion
                                }
                                else if (codeinfo.Equals("1") && (status.Equals("1") | status.Equals("2")))
                                {
                                    #region 校验物料名称
                                    // Reached only when status is "1" and data.status is "1" or
                                    // "2". The material name must equal this lane's Stone exactly.
                                    string stonename = jo["data"]["stoneName"].ToString();//料类名称
                                    this.StoneId = jo["data"]["stoneId"].ToString();
                                    this.OrderId = jo["data"]["id"].ToString();
                                    Log.WriteLog("装车料类:" + stonename);
                                    // On a mismatch IsChecked stays false, but the setter still
                                    // holds the plate, card or code. Presenting the same one again
                                    // is ignored until RestStatus runs.
                                    if (stonename != CSlane.Stone)
                                    {
                                        try
                                        {
                                            ErroInfo = PlateNumBer + "验证物料不匹配";
                                            Log.WriteLog("LED发送:料类不符, 更换车道, , , " + CSlane.LedColor.ToString());
                                            this._LedConn.Write(PlateNumBer + "料类与车道不符,请更换其它车道,,," + CSlane.LedColor.ToString());
                                            this._csReader.SendReadStr(PlateNumBer + "料类与车道不符,请更换其它车道");
                                            Thread.Sleep(3000);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        return;
                                    }
                                    #endregion
                                    #region 显示正常信息
                                    Log.WriteLog("物料检查成功");
                                    this.OkInfo = "物料检查正常";
                                    this.OrderCode = jo["data"]["orderNo"].ToString();//订单编号
                                    this.OrderType = jo["data"]["orderType"].ToString();//订单类型
                                    this.BussnessId = jo["data"]["customerId"].ToString();// 订单客户像订单绑定
                                    this.CarNum = jo["data"]["plateNumber"].ToString();//车牌编号
                                    this.YzWight = jo["data"]["preload"].ToString();//预装重量
                                    this.TareWeight = jo["data"]["tareWeight"].ToString();
                                    // The truck dimensions are parsed here. A missing or
                                    // non-numeric value throws into the outer catch after the
                                    // order fields above are filled and before IsChecked is set.
                                    this.WidthCar = float.Parse(jo["data"]["truckInfo"]["truckWidth"].ToString());
                                    this.HeightCar = float.Parse(jo["data"]["truckInfo"]["truckHeight"].ToString());
                                    this.LengthCar = float.Parse(jo["data"]["truckInfo"]["truckLength"].ToString());
                                    this.Terminal = CSlane.LaneId;
                                    this.LaneStoneName = CSlane.Stone;
                                    this.IsChecked = true;
                                    #endregion
                                    #region 判断Led称皮控制方式
                                    try
                                    {
                                        this._LedConn.Write("车牌:" + CarNum + ",料类:" + CSlane.Stone + ",预装:" + YzWight + "吨,," + CSlane.LedColor.ToString());
                                        this._csReader.SendReadStr(CarNum + "料类" + CSlane.Stone + "预装" + YzWight.ToString() + "吨,");
                                    }
                                    catch (Exception e)
                                    {
                                        Log.WriteLog("LED称皮异常:" + e.Message.ToString());
                                    }
                                    // In auto mode the tare loop is re-armed by clearing
                                    // isCheckTare and IsWd, and the preload and minimum weight are
                                    // pushed to the PLC. The thread itself is started only the
                                    // first time; later trucks reuse the running loop.
                                    if (LoadMethod.Movement.Equals(StoWageType.AutoMovement))
                                    {
                                        try
                                        {
                                            this.isCheckTare = false;
                                            this.IsWd = false;
                                            this.RestPlcPoint();

                                            if (this.CheckTare.ThreadState == System.Threading.ThreadState.Unstarted)
                                            {
                                                this.OkInfo = "正在称皮";
                                                Log.WriteLog("开始称皮线程");
                                                this.CheckTare.Start();
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            Log.WriteLog("自动模式Plc重置下发异常:" + e.Message.ToString());
                                            this.ErroInfo = "自动模式Plc重置下发异常";
                                            // A failed PLC write abandons this truck's
                                            // verification and clears the read codes.
                                            this.RestStatus();
                                            return;
                                        }

                                    }
                                    // In hand mode loading starts at once, with no tare or parking
                                    // checks. HandOpen powers the PLC on, and data.status "2"
                                    // writes the same power-on point again.
                                    if (LoadMethod.Movement.Equals(StoWageType.HandMovement))
                                    {
                                        this.HandOpen();
                                        #region 判断车辆状态
                                        if (status.Equals("2"))
                                        {
                                            this._Plc.Write(PontType.PowerOn, 1, "1");
                                        }
                                        #endregion
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // For any other response, a data.status above 2 is refused in
                                    // auto mode after a three-second message. In hand mode, or for
                                    // other statuses, nothing happens here. A non-numeric status
                                    // throws into the outer catch.
                                    if (int.Parse(status) > 2)
                                    {
                                        if (LoadMethod.Movement.Equals(StoWageType.AutoMovement))
                                        {
                                            try
                                            {
                                                this._LedConn.Write("车辆已装车,无法重复装车,,," + CSlane.LedColor.ToString());
                                                this._csReader.SendReadStr("车辆已装车,无法重复装车");
                                            }
                                            catch (Exception e)
                                            {
                                            }
                                            Thread.Sleep(3000);
                                            this.RestStatus();
                                            return;

                                        }
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                    }
                }
                else
                {
                    // Without verification, each new read marks the lane checked and calls
                    // HandOpen again, with no IsChecked gate. CarNum is not taken from the read,
                    // so the LED shows whatever CarNum already holds.
                    try
                    {
                        this.Terminal = CSlane.LaneId;
                        this.IsChecked = true;
                        this.HandOpen();

                        try
                        {
                            this._LedConn.Write("车牌:" + CarNum + ",终端:" + CSlane.LaneId + ",预装:0吨,," + CSlane.LedColor.ToString());
                        }
                        catch (Exception e)
                        {
                            Log.WriteLog("LED称皮异常:" + e.Message.ToString());
                            
                        }
                    }
                    catch (Exception e)
                    {
                        Log.WriteLog("LED称皮异常:" + e.Message.ToString());
                    }
                }
                // Reached by every path that does not return early. The hand-weight thread starts
                // once and then idles unless IsLoading is set in hand mode.
                if (this.HandCheckWeight.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    this.HandCheckWeight.Start();
                }
            }
            catch (Exception e)
            {
                // Every exception above ends here with the missing-reservation message; the log
                // line keeps the actual exception text.
                this.ErroInfo = "未下预约单，请先下预约单";
                this._LedConn.Write(this.PlateNumBer + "未下预约单,请先下预约单,,," + CSlane.LedColor.ToString());
                Log.WriteLog("验证数据异常单据:" + e.Message.ToString());
            }
            #endregion
        }

        /// <summary>
        /// Auto-mode tare loop, polled every 500 ms for the life of the thread. While isCheckTare
        /// is false it waits for a stable weight above Min_Weight, triggers the capture and checks
        /// the light curtains. It then posts the weight to the tare interface. On success it powers
        /// the PLC, uploads the image and starts the valve thread.
        /// </summary>
        private void TareCheck()
        {
            //称皮
            while (this.CheckTare.IsAlive)
            {
                // GetHttpaddress clears isCheckTare for each verified truck and this loop sets it
                // on success, so one tare is posted per verification.
                if (!this.isCheckTare)
                {
                    if (LoadMethod.Movement.Equals(StoWageType.AutoMovement))
                    {
                        try
                        {
                            try
                            {
                                this._LedConn.Write("车牌：" + this.CarNum + ",预装:" + this.YzWight + ",正在称皮,," + CSlane.LedColor.ToString());
                            }
                            catch (Exception e)
                            {
                                Log.WriteLog("LED发送异常:" + e.Message.ToString());
                            }

                            // DBstatus judges stability from the current weight text and the two
                            // stability settings. The result is kept in IsWd, which GetHttpaddress
                            // and Close reset.
                            this.IsWd = this._LoadoMeter.DBstatus(this.Weight.ToString(), this.Wd_Weight, this.Wd_Number, checkWeightStatus);
                            if (IsWd && this.Weight > Min_Weight)
                            {
                                try
                                {
                                    // The curtains are judged by the last state the relay board
                                    // reported, which the camera trigger leaves as it is.
                                    this._Chk.Write("1");

                                }
                                catch (Exception e)
                                {
                                    Log.WriteLog("继电器异常:" + e.Message.ToString());
                                }


                                Thread.Sleep(300);
                                // Until the relay board has reported, the curtains are taken as
                                // clear from the next pass on (else branch below).
                                if (!string.IsNullOrEmpty(this.JDQvalue))
                                {
                                    #region 1#光幕
                                    bool laser1 = false;
                                    bool laser2 = false;
                                    bool laser3 = false;
                                    bool laser4 = false;
                                    if (Laser1Screen != "")
                                    {
                                        // The state is read from five characters starting three
                                        // past the point name, so +3 skips a two-character name
                                        // and its colon. With point x1 in "x1:False,x2:False,...",
                                        // IndexOf gives 0 and Substring(3, 5) reads "False", or
                                        // "True," when blocked. A name missing from the text makes
                                        // IndexOf -1, so reading starts at index 2. Text too short
                                        // for the substring throws into the catch below.
                                        int stateStart = JDQvalue.IndexOf(Laser1Screen) + 3;
                                        string substr = this.JDQvalue.Substring(stateStart, 5).ToString();
                                        if (substr.Contains("True"))
                                        {
                                            laser1 = true;
                                        }
                                        else
                                        {
                                            laser1 = false;
                                        }
                                    }

                                    #endregion
                                    #region 2#光幕
                                    if (Laser2Screen != "")
                                    {
                                        int stateStart = JDQvalue.IndexOf(Laser2Screen) + 3;
                                        string substr = JDQvalue.Substring(stateStart, 5).ToString();
                                        if (substr.Contains("True"))
                                        {
                                            laser2 = true;
                                        }
                                        else
                                        {
                                            laser2 = false;
                                        }
                                    }
                                    #endregion
                                    #region 3#光幕
                                    if (Laser3Screen != "")
                                    {
                                        int stateStart = JDQvalue.IndexOf(Laser3Screen) + 3;
                                        string substr = JDQvalue.Substring(stateStart, 5).ToString();
                                        if (substr.Contains("True"))
                                        {
                                            laser3 = true;
                                        }
                                        else
                                        {
                                            laser3 = false;
                                        }

                                    }
                                    #endregion
                                    #region 4#光幕

                                    if (Laser4Screen != "")
                                    {
                                        int stateStart = JDQvalue.IndexOf(Laser4Screen) + 3;
                                        string substr = JDQvalue.Substring(stateStart, 5).ToString();
                                        if (substr.Contains("True"))
                                        {
                                            laser4 = true;
                                        }
                                        else
                                        {
                                            laser4 = false;
                                        }

                                    }

                                    #endregion

                                    // Any one blocked curtain stops this tare attempt.
                                    if (laser1 | laser2 | laser3 | laser4)
                                    {
                                        this.ErroInfo = "光幕遮挡,无法称皮";

                                        this._LedConn.Write("称皮失败,检查车辆是否,完全上地磅,," + CSlane.LedColor.ToString());

                                        Log.WriteLog("光幕遮挡,无法称皮" + this.JDQvalue);
                                        // continue skips the 500 ms sleep at the end of the loop,
                                        // so the next attempt comes after the 300 ms capture
                                        // pause. Each retry triggers the capture again.
                                        continue;
                                    }

                                    // The tare is posted with the material id, order type,
                                    // measured weight, BussnessId and Terminal. A reply that is
                                    // not a JSON object makes the cast or the info read throw into
                                    // the catch below.
                                    JObject jo = (JObject)JsonConvert.DeserializeObject(HttpHelper.PostWebRequest(CSlane.TareInterface, "stone_id=" + this.StoneId + "&type=" + this.OrderType + "&weight=" + this.Weight.ToString() + "&id=" + this.BussnessId + "&terminal=" + this.Terminal, "urllencode"));
                                    string infoOri = jo["info"].ToString();//信息
                                    string status = jo["status"].ToString();//状态
                                    #region 接口返回正常
                                    // Success is decided only by info being "ok".
                                    if (infoOri.Equals("ok"))
                                    {
                                        // Setting isCheckTare stops further tare attempts, and
                                        // FmOpen needs it true before it starts the parking check.
                                        this.isCheckTare = true;
                                        this.TareWeight = this.Weight.ToString();
                                        this.OkInfo = "称皮成功,请在" + this.OpenFaTime.ToString() + "秒停车到位";
                                        try
                                        {
                                            this._Plc.Write(PontType.PowerOn, 1, "1");
                                            this.OkInfo = "上电正常";
                                            Log.WriteLog("自动称皮上电成功,订单编号：" + this.OrderCode);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        try
                                        {
                                            string address = HttpHelper.WebHostAddress(this.LocalAddress, this.Cameraimg);
                                            // A failed image upload is only logged; the tare stays
                                            // successful.
                                            JObject joa = (JObject)JsonConvert.DeserializeObject(HttpHelper.PostWebRequest(CSlane.ImgAddress, "pic_url=" + this.Cameraimg + "&order_id=" + this.BussnessId, "urllencode"));
                                            string Imgstatus = joa["info"].ToString();
                                            if (Imgstatus == "ok")
                                            {
                                                this.OkInfo = "称皮抓拍图片上传成功";
                                                Log.WriteLog("自动模式图片上传成功：" + this.OrderCode);
                                            }

                                        }
                                        catch (Exception e)
                                        {
                                            Log.WriteLog("自动模式称皮抓拍图片上传异常" + e.Message.ToString());
                                        }
                                        try
                                        {
                                            // TareWeight is shown with two decimals, e.g. "12.456"
                                            // becomes 12.46.
                                            this._LedConn.Write(this.CarNum + ",称皮成功" + float.Parse(this.TareWeight).ToString("F2") + "吨,请停车到装料位,," + CSlane.LedColor.ToString());
                                            Thread.Sleep(1000);
                                        }
                                        catch (Exception e)
                                        {
                                            Log.WriteLog("自动模式称皮成功后LED发送异常:" + e.Message.ToString());
                                        }
                                        // OpenFa false arms FmOpen for this truck. That thread is
                                        // started only the first time and afterwards picks up the
                                        // flags on its own.
                                        this.OpenFa = false;
                                        if (this.OpenFm.ThreadState == System.Threading.ThreadState.Unstarted)
                                        {
                                            Log.WriteLog("自动模式开始开阀检测线程");
                                            this.OpenFm.Start();
                                        }
                                    }
                                    else
                                    {

                                        // After a refused tare, isCheckTare stays false, so the
                                        // loop posts again on the next stable reading.
                                        Log.WriteLog("自动模式接口返回status异常1:" + jo.ToString());
                                        this.ErroInfo = this.CarNum + "称皮异常" + infoOri;
                                        this._LedConn.Write("车牌:" + this.CarNum + ",称皮失败,请联系工作人员,," + CSlane.LedColor.ToString());
                                    }
                                    #endregion
                                }
                                else
                                {
                                    this.JDQvalue = "x1:False,x2:False,x3:False,x4:False";
                                }


                            }
                        }
                        catch (Exception)
                        {

                            // Any exception in the attempt, such as malformed relay text or a bad
                            // response, only shows the failure on the LED. The loop tries again
                            // after its sleep.
                            this._LedConn.Write("车牌:" + this.CarNum + ",称皮失败,请联系工作人员,," + CSlane.LedColor.ToString());
                        }
                    }
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Valve loop, polled every 300 ms. After a successful tare and before the valve is open,
        /// it waits for the truck to park in position and counts down OpenFaTime seconds. It then
        /// writes the matching material height, opens the valve and starts the loading watch.
        /// </summary>
        private void FmOpen()
        {
            //开阀
            while (OpenFm.IsAlive)
            {
                try
                {
                    if (this.isCheckTare && !this.OpenFa)
                    {

                        if (LoadMethod.Movement.Equals(StoWageType.AutoMovement))//自动模式的逻辑
                        {
                            if (this.ShuguangshanOnelength > float.Parse((0.1).ToString()))//衔接板上有车辆了
                            {
                                // Parked test example: LedaDisFloorHig 5.0, BackOneDis 3.2 and
                                // Stoplength 0.5 give 2.3. That passes when CarBangHeight is "2.0"
                                // and fails at "2.5". CarBangHeight is parsed on every poll, so
                                // while it is null or non-numeric the exception is swallowed below
                                // and the poll repeats.
                                if ((this.LedaDisFloorHig - this.BackOneDis + Stoplength) >= float.Parse(this.CarBangHeight))
                                {
                                    try
                                    {
                                        // Only the first parked poll records OldTime and the saved
                                        // lengths, so the countdown does not restart while the
                                        // truck stays in place.
                                        if (!this.IsStop)
                                        {
                                            this._LedConn.Write(this.CarNum + ",已停车到位,请勿移动车辆,," + CSlane.LedColor.ToString());
                                            this.OldTime = System.DateTime.Now;
                                            this.SaveLedaToCarGroundLength = (this.LedaDisFloorHig - this.BackOneDis).ToString();
                                            this.SaveCarBang = this.CarBangHeight;
                                            this.IsStop = true;
                                            Log.WriteLog(this.CarNum + "自动模式停车已到停车位");

                                        }

                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    // Leaving the position resets IsStop, so the countdown starts
                                    // over when the truck parks again.
                                    this.IsStop = false;
                                    this._LedConn.Write(this.CarNum + ",停车不到位,请停车到位,," + CSlane.LedColor.ToString());
                                }
                            }
                            else _LedConn.Write(this.CarNum + ",停车不到位,请停车到位,," + CSlane.LedColor.ToString());


                            // A plate reading of 0.1 or less only shows the message and leaves
                            // IsStop unchanged, so a countdown already running continues.
                            if (this.IsStop)
                            {
                                // Whole seconds since the truck was first seen parked. The valve
                                // opens on the first poll where this has reached OpenFaTime.
                                // Example: OpenFaTime 10 means the valve opens on a poll taken
                                // at 10.0 s or later.
                                int timeout = (int)(System.DateTime.Now - this.OldTime).TotalSeconds;
                                // If CheckMatterHeight finds no matching row here, later polls
                                // check again until one matches.
                                if (timeout >= OpenFaTime)//时间已到
                                {
                                    if (CheckMatterHeight())
                                    {

                                        // Open sets OpenFa, which ends this branch on later polls.
                                        // If Open's PLC write throws, OpenFa stays false and the
                                        // valve is tried again on the next poll.
                                        Open();

                                        if (this.CheckWeight.ThreadState == System.Threading.ThreadState.Unstarted)
                                        {
                                            this.CheckWeight.Start();
                                            Log.WriteLog("开始装车线程开启");
                                        }
                                        // Raises ViewChage each time the valve opens.
                                        this.ViewChange = true;
                                    }

                                }


                                if (timeout < OpenFaTime)
                                {
                                    // Remaining seconds for the LED; for example, OpenFaTime 10
                                    // after 3 s shows 7.
                                    this._LedConn.Write(this.CarNum + ",倒计时:" + (this.OpenFaTime - timeout).ToString() + ",开始放料,," + CSlane.LedColor.ToString());
                                }
                            }
                        }
                    }

                }
                catch (Exception)
                {
                }
                // Every exception in a poll is swallowed, and the loop simply polls again.
                Thread.Sleep(300);
            }
        }

        /// <summary>
        /// Auto-mode gross loop, polled every 150 ms. It runs once Close has re-armed isCheckGross
        /// and the PLC reports its Over point as "1". It waits for a stable weight, triggers the
        /// capture, checks the curtains and posts the gross weight. On success it powers the PLC
        /// down, clears Over, uploads the image and shows the net weight.
        /// </summary>
        private void GrossCheck()
        {
            //称毛
            while (this.CheckGross.IsAlive)
            {
                // Both conditions must hold. Close clears isCheckGross, and the PLC supplies Over;
                // a successful post sets the first and writes "0" to the second, so the post is
                // not repeated.
                if (!this.isCheckGross && this._Plc.PlcGetValue[PontType.Over].Equals("1"))
                {
                    if (LoadMethod.Movement.Equals(StoWageType.AutoMovement))
                    {
                        try
                        {
                            try
                            {
                                this._LedConn.Write(this.CarNum + ",预装:" + this.YzWight + ",正在称毛,请等待," + CSlane.LedColor.ToString());
                            }
                            catch (Exception e)
                            {
                                Log.WriteLog("称毛发送LED异常" + e.Message.ToString());
                            }
                            this.IsWd = this._LoadoMeter.DBstatus(this.Weight.ToString(), this.Wd_Weight, this.Wd_Number, checkWeightStatus);
                            if (IsWd && this.Weight > Min_Weight)
                            {
                                try
                                {

                                    this._Chk.Write("1");
                                }
                                catch (Exception e)
                                {
                                    Log.WriteLog("继电器发送X1异常" + e.Message.ToString());
                                }

                                Thread.Sleep(500);


                                // Unlike TareCheck, this loop writes no default relay text. Until
                                // JDQvalue has been reported, the gross post keeps waiting.
                                if (!string.IsNullOrEmpty(this.JDQvalue))
                                {
                                    #region 1#光幕
                                    bool laser1 = false;
                                    bool laser2 = false;
                                    bool laser3 = false;
                                    bool laser4 = false;
                                    if (Laser1Screen != "")
                                    {
                                        int stateStart = JDQvalue.IndexOf(Laser1Screen) + 3;
                                        string substr = this.JDQvalue.Substring(stateStart, 5).ToString();
                                        if (substr.Contains("True"))
                                        {
                                            laser1 = true;
                                        }
                                        else
                                        {
                                            laser1 = false;
                                        }
                                    }

                                    #endregion
                                    #region 2#光幕
                                    if (Laser2Screen != "")
                                    {
                                        int stateStart = JDQvalue.IndexOf(Laser2Screen) + 3;
                                        string substr = JDQvalue.Substring(stateStart, 5).ToString();
                                        if (substr.Contains("True"))
                                        {
                                            laser2 = true;
                                        }
                                        else
                                        {
                                            laser2 = false;
                                        }
                                    }
                                    #endregion
                                    #region 3#光幕
                                    if (Laser3Screen != "")
                                    {
                                        int stateStart = JDQvalue.IndexOf(Laser3Screen) + 3;
                                        string substr = JDQvalue.Substring(stateStart, 5).ToString();
                                        if (substr.Contains("True"))
                                        {
                                            laser3 = true;
                                        }
                                        else
                                        {
                                            laser3 = false;
                                        }

                                    }
                                    #endregion
                                    #region 4#光幕

                                    if (Laser4Screen != "")
                                    {
                                        int stateStart = JDQvalue.IndexOf(Laser4Screen) + 3;
                                        string substr = JDQvalue.Substring(stateStart, 5).ToString();
                                        if (substr.Contains("True"))
                                        {
                                            laser4 = true;
                                        }
                                        else
                                        {
                                            laser4 = false;
                                        }

                                    }

                                    #endregion

                                    // A blocked curtain does not skip the sleep, so the attempt
                                    // repeats after 150 ms with a new capture.
                                    if (laser1 | laser2 | laser3 | laser4)
                                    {
                                        this.ErroInfo = "自动模式称毛光幕遮挡,无法称毛";

                                        this._LedConn.Write("光幕遮挡,无法称毛,,," + CSlane.LedColor.ToString());
                                        Log.WriteLog("自动模式称毛光幕遮挡,无法称毛");
                                    }
                                    else
                                    {
                                        // Same body as the tare post, sent to the gross interface.
                                        JObject jo = (JObject)JsonConvert.DeserializeObject(HttpHelper.PostWebRequest(CSlane.GrossInterface, "stone_id=" + this.StoneId + "&type=" + this.OrderType + "&weight=" + this.Weight.ToString() + "&id=" + this.BussnessId + "&terminal=" + this.Terminal, "urllencode"));
                                        string infoOri = jo["info"].ToString();//信息
                                        string status = jo["status"].ToString();//状态
                                        #region 接口返回正常
                                        if (infoOri.Equals("ok"))
                                        {
                                            try
                                            {
                                                // Power-down comes first, then Over is cleared twice
                                                // with 100 ms gaps. A write failure is swallowed,
                                                // and the gross result is still recorded below.
                                                this._Plc.Write(PontType.PowerDown, 1, "1");
                                                Thread.Sleep(100);
                                                this._Plc.Write(PontType.Over, 1, "0");
                                                Thread.Sleep(100);
                                                this._Plc.Write(PontType.Over, 1, "0");
                                                Thread.Sleep(100);
                                                this.OkInfo = "下电成功";
                                                Log.WriteLog("自动下电成功");
                                            }
                                            catch (Exception)
                                            {
                                            }
                                            #region 显示称皮数据
                                            this.isCheckGross = true;
                                            this.GrossWeight = this.Weight.ToString();
                                            this.ErroInfo = "称毛成功，请下磅";
                                            Log.WriteLog(this.CarNum + "自动模式称毛成功");
                                            #endregion
                                            #region 上传地磅图片
                                            try
                                            {
                                                string address = HttpHelper.WebHostAddress(this.LocalAddress, this.Cameraimg);
                                                JObject joa = (JObject)JsonConvert.DeserializeObject(HttpHelper.PostWebRequest(CSlane.ImgAddress, "pic_url=" + this.Cameraimg + "&order_id=" + this.BussnessId, "urllencode"));
                                                string Imgstatus = joa["info"].ToString();
                                                if (Imgstatus == "ok")
                                                {
                                                    this.ErroInfo = "称毛图片上传成功";
                                                    Log.WriteLog("自动模式称毛图片上传成功：" + this.OrderCode);
                                                }

                                            }
                                            catch (Exception e)
                                            {
                                                Log.WriteLog("自动模式称毛图片上传异常" + e.Message.ToString());
                                            }
                                            #endregion
                                            #region 显示净重称重数据

                                            try
                                            {
                                                // Net weight is gross minus tare, both parsed from
                                                // text; for example "30.5" and "12.5" give 18. A
                                                // non-numeric value throws into the empty catch and
                                                // skips the display.
                                                this.JzWeight = float.Parse(this.GrossWeight) - float.Parse(this.TareWeight);
                                                this._LedConn.Write("车牌:" + this.CarNum + ",净重:" + this.JzWeight.ToString() + "吨,毛重:" + this.GrossWeight + "吨,," + CSlane.LedColor.ToString());
                                                this.OkInfo = "称毛完成";
                                                Log.WriteLog("称毛完成" + this.OrderCode);
                                            }

                                            catch (Exception)
                                            {
                                            }

                                            #endregion
                                        }


                                        #endregion
                                        else
                                        {
                                            // A refused gross post leaves isCheckGross false and
                                            // Over unchanged, so it is posted again on the next
                                            // stable reading.
                                            this.ErroInfo = "称毛异常" + infoOri.ToString();
                                            Log.WriteLog("车号:" + this.PlateNumBer + "称毛失败");
                                            this._LedConn.Write("车号:" + this.CarNum + ",称毛失败,请联系工作人员,," + CSlane.LedColor.ToString());
                                        }
                                    }

                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Log.WriteLog("称毛异常" + e);
                            this._LedConn.Write("车号:" + this.CarNum + ",称毛失败,请联系工作人员,," + CSlane.LedColor.ToString());
                        }
                    }
                }
                Thread.Sleep(150);
            }
        }

        /// <summary>
        /// 根据料尖比配置检查料尖比
        /// </summary>
        /// <returns></returns>
        public bool CheckMatterHeight()
        {
            // Looks at every table row whose carheight lies within 0.05 of ShuguangshanOnelength
            // and writes each positive matterHeight to the PLC. It returns true when at least one
            // write was made. With several matching rows each is written in table order, so the
            // last write is the latest value sent.
            bool matched = false;
            // dt is the material-tip table that LoadsysConfig reads.
            if (this.dt.Rows.Count > 0)
            {
                for (int i = 0; i < this.dt.Rows.Count; i++)
                {
                    string cheight = this.dt.Rows[i]["carheight"].ToString();
                    // Example: a reading of 1.52 accepts carheight values from 1.47 to 1.57, so a
                    // row of 1.50 matches and one of 1.60 does not. A non-numeric carheight throws
                    // out of this method.
                    if (float.Parse(cheight) <= this.ShuguangshanOnelength + 0.05f && float.Parse(cheight) >= this.ShuguangshanOnelength - 0.05f)
                    {
                        float height = float.Parse(this.dt.Rows[i]["matterHeight"].ToString());
                        // Matching rows with a zero or negative height do not count as a match.
                        if (height > 0)
                        {
                            this._Plc.Write(PontType.DownNumber, 2, height.ToString());
                            this.OkInfo = "写入料尖比成功:" + height.ToString();
                            this.ErroInfo = "写入料尖比成功:" + height.ToString();
                            Log.WriteLog("写入料尖比成功:" + height.ToString());
                            matched = true;
                        }
                    }
                }
            }
            else
            {
                matched = false;
            }

            return matched;
        }
        /// <summary>
        /// Auto-mode loading watch, polled every 230 ms while IsLoading is set. The truck leaving
        /// resets the lane, and coming within Min_Weight of the preload calls Close. The LED shows
        /// tare and preload on every pass.
        /// </summary>
        private void CheckWeighthread()
        {
            //开始装车，自动关阀
            while (this.CheckWeight.IsAlive)
            {
                try
                {
                    if (this.IsLoading)
                    {
                        if (LoadMethod.Movement.Equals(StoWageType.AutoMovement))//自动模式的逻辑
                        {
                            // A weight below Min_Weight means the truck has left the scale during
                            // loading. RestStatus clears IsLoading so later polls idle, but this
                            // pass still runs the preload test below.
                            if (this.Weight < this.Min_Weight)
                            {
                                this.RestStatus();

                                this.OkInfo = "装车完成地磅信息重置";
                                Log.WriteLog("地磅重量小于最小重量，关闭装车");
                            }
                            // Close runs when less than Min_Weight remains. With preload "30" and
                            // Min_Weight 0.5, a weight of 29.6 leaves 0.4 and closes, while 29.5
                            // leaves exactly 0.5 and does not. Close clears IsLoading, so this
                            // happens once per load.
                            if ((float.Parse(this.YzWight)) - this.Weight < this.Min_Weight)
                            {
                                this.Close();
                                this.OkInfo = "装车完成";
                                Log.WriteLog("自动预装减去地磅实际重量小于最小值，关闭装车" + (float.Parse(this.YzWight) - this.Weight).ToString());
                            }

                            try
                            {
                                // The LED line is written on every pass, including the pass that
                                // just closed.
                                this._LedConn.Write("车牌:" + this.CarNum + ",皮重:" + this.TareWeight.ToString() + "吨,预装:" + this.YzWight.ToString() + "吨,," + CSlane.LedColor.ToString());
                            }
                            catch (Exception)
                            {
                            }
                        }

                    }
                }
                catch (Exception)
                {
                }
                Thread.Sleep(230);
            }
        }

        /// <summary>
        /// Hand-mode counterpart, polled every 230 ms. It makes the same leave and preload tests,
        /// but closes through HandClose and writes the LED text only while the preload is not yet
        /// reached.
        /// </summary>
        private void HandleCheckWeighthread()
        {
            //开始装车，自动关阀
            while (this.HandCheckWeight.IsAlive)
            {
                try
                {
                    if (this.IsLoading)
                    {
                        if (LoadMethod.Movement.Equals(StoWageType.HandMovement))//手动模式的逻辑
                        {
                            if (this.Weight < this.Min_Weight)
                            {
                                this.RestStatus();

                                this.OkInfo = "地磅重置正常";
                                Log.WriteLog("地磅重量小于最小重量，关闭装车");
                            }
                            if ((float.Parse(this.YzWight)) - this.Weight < this.Min_Weight)
                            {
                                // HandClose sleeps six seconds on this thread, so polling pauses
                                // until it returns. It does not start gross weighing.
                                this.HandClose();
                                this.OkInfo = "手工关阀成功";
                                Log.WriteLog("预装减去地磅实际重量小于最小值，关闭装车" + (float.Parse(this.YzWight) - this.Weight).ToString());
                            }
                            else
                            {
                                try
                                {
                                    if (!this.HandSendLed)
                                    {
                                        this._LedConn.Write("车牌:" + this.CarNum + ",皮重:" + this.TareWeight.ToString() + "吨,预装:" + this.YzWight.ToString() + "吨,," + CSlane.LedColor.ToString());

                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }

                        }

                    }
                }
                catch (Exception)
                {
                }
                Thread.Sleep(230);
            }
        }



        /// <summary>   
        /// 车辆离开提示方法

        /// </summary>   
        private void CheckCarDb()
        {
            // Scale watch that runs for the life of the service, every 200 ms. It greets a truck
            // once when the weight rises above Min_Weight, resets the lane when the weight falls
            // below it again, and shows the current weight on each pass. A weight exactly equal to
            // Min_Weight triggers neither branch.
            while (this.CheckDbCar.IsAlive)
            {
                if (this.Weight > this.Min_Weight)
                {
                    // CheckDBCheck limits the greeting to once per truck; the leave branch below
                    // clears it.
                    if (!this.CheckDBCheck)
                    {
                        try
                        {
                            this._LedConn.Write("请前后移动车辆,到车牌识别位,或扫码识别订单,," + CSlane.LedColor.ToString());
                            this._csReader.SendReadStr("欢迎使用自动装车系统,根据语音提示配合装车,请前后移动车辆,到车牌识别位,或扫码识别订单,等待装车");
                            this.CheckDBCheck = true;
                            this.OkInfo = "车辆已上磅";
                            // Without verification ("N"), the PLC is powered on as soon as the
                            // truck arrives.
                            if (sfyl.Equals("N"))
                            {
                                this._Plc.Write(PontType.PowerOn, 1, "1");
                            }

                            // The two-second pause holds this whole loop, so the leave check and
                            // the weight display wait as well.
                            Thread.Sleep(2000);
                        }
                        catch (Exception e)
                        {
                            Log.WriteLog("LED发送异常:" + e.Message.ToString());
                        }
                    }
                }
                // RestStatus clears flags and read codes but not order fields such as CarNum,
                // YzWight or isCheckTare; those stay until the next verification overwrites them.
                if (this.Weight < this.Min_Weight && this.CheckDBCheck)
                {
                    ClearChanged?.Invoke(this);
                    this.RestStatus();
                    this._Plc.Write(PontType.PowerOn, 1, "0");
                    this.OkInfo = ("车辆下地磅");
                    this.CheckDBCheck = false;
                    Log.WriteLog("车辆下地磅，发送下电信号，重置各个状态位及状态数据，执行RestStatus");
                }
                try
                {
                    // Fills the fourth LED field; for example, a weight of 12.5 with color 1 gives
                    // ",,,地磅:12.5吨,1".
                    this._LedConn.Write(",,,地磅:" + this.Weight.ToString() + "吨," + CSlane.LedColor.ToString());

                }
                catch (Exception)
                {
                }

                Thread.Sleep(200);
            }

        }
        #endregion
        #region 装车模式
        /// <summary>
        /// Starts a hand load by marking the lane loading and checked, recording the order number
        /// and powering the PLC. A failed PLC write is ignored, so the load is still marked as
        /// started.
        /// </summary>
        private void HandOpen()
        {
            this.IsLoading = true;
            this.IsChecked = true;
            this.LoadOrderNum = this.OrderCode;
            try
            {
                this._Plc.Write(PontType.PowerOn, 1, "1");
            }
            catch (Exception)
            {
            }
            Log.WriteLog(this.CarNum + "开始装车");
            this.OkInfo = "正常开始装车";
        }
        /// <summary>
        /// Ends a hand load by clearing the per-truck flags, then waits six seconds before
        /// reporting. The read codes are kept, so the same plate is not verified again until
        /// RestStatus.
        /// </summary>
        private void HandClose()
        {
            try
            {
                this.IsChecked = false;
                this.IsLoading = false;
                this.IsStop = false;
                this.IsDing = false;
                this.IsOpen = false;
                HandSendLed = false;
                Thread.Sleep(6000);

                Log.WriteLog("写入关闭装车");
                this.OkInfo = "下发关闭装车";


                this.OkInfo = "完成装车";
                Log.WriteLog(CarNum + "完成装车");

            }
            catch (Exception e)
            {
            }


        }
        /// <summary>   
        /// 启动服务方法

        /// </summary>   
        public void StartService()
        {
            // Each device is built with this lane and configured through GetDevOpt. It is started
            // and status-checked only when GetDevOpt returns true; an unconfigured device stays
            // created but unstarted, and OkInfo reports that. An exception stops the rest of
            // start-up and is shown through ErroInfo.
            try
            {
                // This must come first, because the Weight setter writes to this shared memory and
                // readings can arrive as soon as the scale starts.
                this._SharedMemory = new SharedMemoryHelper(CSlane.LaneId, CSlane.LaneId + "mux");
                Log.WriteLog("开始装车服务");

                //加载对象
                LoadMethod.Movement = StoWageType.HandMovement;
                // The lane starts in hand mode, set just above. The auto-only loops such as
                // TareCheck do nothing until the mode changes.
                this._csReader = new CsReader(this);
                if (this._DeviceHelper.GetDevOpt(this._csReader, DeviceType.Read))
                {
                    this._csReader.CheckState();
                    this.OkInfo = "语音正常启动";
                }
                else
                {
                    this.OkInfo = "语音启动异常";
                }
                this._CardConn = new CSCard(this);
                if (this._DeviceHelper.GetDevOpt(this._CardConn, DeviceType.Card))
                {
                    this._CardConn.Start();
                    this._CardConn.CheckState();
                    this.OkInfo = "读卡器正常启动";
                }
                else
                {
                    this.OkInfo = "读卡器启动异常";
                }
                this._Scan = new CSScan(this);
                if (this._DeviceHelper.GetDevOpt(this._Scan, DeviceType.SM))
                {
                    this._Scan.Start();
                    this._Scan.CheckState();
                    this.OkInfo = "扫码正常启动";
                }
                else
                {
                    this.OkInfo = "扫码启动异常";
                }
                this._LedConn = new CSLed(this);
                if (this._DeviceHelper.GetDevOpt(this._LedConn, DeviceType.LED))
                {
                    this._LedConn.Start();
                    this._LedConn.CheckState();
                    this.OkInfo = "LED启动正常";
                }
                else
                {
                    this.OkInfo = "LED启动异常";
                }
                this._Jdq = new CSJDQ(this);
                if (this._DeviceHelper.GetDevOpt(this._Jdq, DeviceType.JDQ))
                {
                    this._Jdq.Start();
                    this._Jdq.CheckState();
                    this.OkInfo = "继电器启动正常";
                }
                else
                {
                    this.OkInfo = "继电器启动异常";
                }
                this._LoadoMeter = new CSLoadometer(this);
                if (this._DeviceHelper.GetDevOpt(this._LoadoMeter, DeviceType.DB))
                {
                    this._LoadoMeter.Start();
                    this._LoadoMeter.CheckState();
                    this.OkInfo = "地磅启动正常";
                }
                else
                {
                    this.OkInfo = "地磅启动异常";
                }

                // Both cameras receive the same static credentials; UserName describes which pair
                // that is.
                this._Chk = new CSHK(this, CSlane.UserName, CSlane.Password);
                if (this._DeviceHelper.GetDevOpt(this._Chk, DeviceType.zpCAM))
                {
                    this._Chk.Start();
                    this._Chk.CheckState();
                    this.OkInfo = "抓拍启动正常";
                }
                else
                {
                    this.OkInfo = "抓拍启动异常";
                }
                this._SbCamer = new CSHK(this, CSlane.UserName, CSlane.Password);
                if (this._DeviceHelper.GetDevOpt(this._SbCamer, DeviceType.sbCAM))
                {
                    this._SbCamer.Start();
                    this._SbCamer.CheckState();
                    this.OkInfo = "识别启动正常";
                }
                else
                {
                    this.OkInfo = "识别启动异常";
                }
                // The PLC gets the model, rack and slot read by LoadsysConfig. Its value changes
                // are forwarded to PlcValue only when it is started.
                this._Plc = new CsPlc(this, this.PlcModel, this.Rack, this.Slot);
                if (this._DeviceHelper.GetDevOpt(this._Plc, DeviceType.Plc))
                {
                    this._Plc.Start();
                    this._Plc.CheckState();
                    this._Plc.PlcRevValue.OnValueChanged += PlcRevValue_OnValueChanged;
                    this.OkInfo = "PLC启动正常";
                }
                else
                {
                    this.OkInfo = "PLC启动异常";
                }
                // Gratings, radars, lasers and the UDP plate camera start when their device rows exist.
                foreach (KeyValuePair<string, device> sensor in new Dictionary<string, device> {
                    { DeviceType.HGLOne, new CSGshan(this, DeviceType.HGLOne) }, { DeviceType.SGLOne, new CSGshan(this, DeviceType.SGLOne) },
                    { DeviceType.FrontLEDA, new CSLeDa(this, DeviceType.FrontLEDA) }, { DeviceType.BlackLEDA, new CSLeDa(this, DeviceType.BlackLEDA) },
                    { DeviceType.FJGOne, new CSJgDistinct(this, DeviceType.FJGOne) }, { DeviceType.BJGOne, new CSJgDistinct(this, DeviceType.BJGOne) },
                    { DeviceType.AiSbCAM, new CsAICamer(this) } })
                {
                    // Each sensor object is constructed before its configuration is checked, and
                    // only the configured ones are started.
                    if (this._DeviceHelper.GetDevOpt(sensor.Value, sensor.Key))
                    {
                        sensor.Value.Start();
                        sensor.Value.CheckState();
                    }
                }
                Thread.Sleep(5);
                this.OkInfo = "系统启动成功";
                this.Running = true;

                try
                {

                    this._LedConn.Write("装车系统,等待识别车牌,等待扫码,," + CSlane.LedColor.ToString());
                }
                catch (Exception)
                {
                }
                try
                {

                    this._csReader.SendReadStr("装车系统,等待识别车牌,等待扫码");
                }
                catch (Exception)
                {
                }
                // Only the scale watch starts here; the other loops start later through the
                // verification and weighing chain.
                if (this.CheckDbCar.ThreadState == System.Threading.ThreadState.Unstarted)
                {

                    this.CheckDbCar.Start();
                    Log.WriteLog("开始装车线程开启");
                }
            }
            catch (Exception e)
            {
                this.ErroInfo = e.Message.ToString();
            }
            
        }

        /// <summary>
        /// Reports the changed key together with its current value, read back from PlcGetValue.
        /// </summary>
        private void PlcRevValue_OnValueChanged(object sender, DictionaryWapper<string, string>.ValueChangedEventArgs<string> e)
        {

            this.PlcValue = e.Key.ToString() + ":" + this._Plc.PlcGetValue[e.Key].ToString();
        }

        /// <summary>   
        /// 停止服务方法

        /// </summary>   
        public void StopService()
        {
            // Aborts every worker thread and then ends the whole process with exit code 0. Any
            // exception is swallowed, so a failed abort also skips the exit.
            try
            {
                Log.WriteLog("停止装车服务");
                this.CheckDbCar.Abort();
                this.CheckWeight.Abort();
                this.OpenFm.Abort();
                this.CheckTare.Abort();
                this.CheckGross.Abort();
                this.HandCheckWeight.Abort();
                this.Running = false;
                Environment.Exit(0);
            }
            catch (Exception e)
            {
            }


        }
        /// <summary>   
        /// 开阀方法

        /// </summary>   
        private void Open()
        {
            // Sends the PLC start after a 10 ms pause, and only then marks the valve open and
            // loading. A failed write therefore leaves the flags unset.
            try
            {
                System.Threading.Thread.Sleep(10);
                this._Plc.Write(PontType.Start, 1, "1");

                Log.WriteLog("写入开始装车");
                this.OpenFa = true;
                this.IsLoading = true;
                this.IsChecked = true;
                this.LoadOrderNum = this.OrderCode;
                Log.WriteLog(this.CarNum + "开始装车");
                this.OkInfo = "开始装车";
            }
            catch (Exception e)
            {
            }


        }
        /// <summary>   
        /// 关阀方法

        /// </summary>   
        private void Close()
        {
            // Ends an auto load by clearing the per-truck flags, re-arming gross weighing and
            // resetting IsWd, then starting the gross thread the first time. No PLC point is
            // written here, so GrossCheck waits for the PLC's own Over signal.
            try
            {
                this.IsChecked = false;
                this.IsLoading = false;
                this.IsStop = false;
                this.IsDing = false;
                this.IsOpen = false;
                System.Threading.Thread.Sleep(10);
                Log.WriteLog("写入关闭装车");
                this.OkInfo = "下发关闭装车";

                this.OkInfo = "完成装车";
                Log.WriteLog(this.CarNum + "完成装车");

                isCheckGross = false;
                try
                {
                    this._LedConn.Write(this.CarNum + ",预装:" + this.YzWight + ",将要称毛,请等待," + CSlane.LedColor.ToString());
                }
                catch (Exception)
                {
                }
                this.IsWd = false;
                if (this.CheckGross.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    this.CheckGross.Start();
                    Log.WriteLog("开始自动称毛检测线程");
                }

            }
            catch (Exception e)
            {
            }


        }
        /// <summary>   
        /// 状态方法

        /// </summary>   
        public void RestStatus()
        {
            // Returns the lane to waiting by clearing the flags and the remembered plate, card and
            // QR code, and showing the idle text. The setters ignore empty values, so the backing
            // fields are cleared directly; otherwise the same code would count as a repeat and
            // never be verified again.
            this.IsChecked = false;
            this.IsLoading = false;
            this.IsStop = false;
            this.IsDing = false;
            this.IsOpen = false;
            this.HandSendLed = false;
            this._cardnum = "";
            this.CardNum = "";
            this.EvmStr = "";
            this._evmstr = "";

            this.PlateNumBer = "";
            this._platenumber = "";
            try
            {
                this._LedConn.Write("装车系统,等待识别车牌,等待扫码,," + CSlane.LedColor.ToString());
            }
            catch (Exception)
            {
            }

        }
        /// <summary>   
        /// 写入PLC重置
        /// </summary>   
        private void RestPlcPoint()
        {
            // Writes the minimum weight and the preload text to the PLC with 100 ms gaps. YzWight
            // must already be set by verification. An exception propagates to the caller, which
            // then resets the lane.
            System.Threading.Thread.Sleep(100);
            this._Plc.Write(PontType.DBminWeight, 2, this.Min_Weight.ToString());
            System.Threading.Thread.Sleep(100);
            this._Plc.Write(PontType.yzWeight, 2, this.YzWight);
            System.Threading.Thread.Sleep(100);
        }
        #endregion
    }
}
