/*
 * Defines the abstract device contract: subclasses implement CheckState, Start, Stop, Write and
 * Read. They report their condition through IsOnLine, ServiceState, Error and Message, whose
 * setters raise the matching events. EventTable maps a name to one handler, so a device can look
 * up a callback by name, as CSRsCard does with "UpCmd" plus its Id.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Threading.Tasks;

namespace AutoControl
{
    /// <summary>
    /// 设备抽象基类
    /// </summary>
    public abstract class device : DeviceBase
    {
        public delegate void ReceiveMessage(string message);
        public delegate void StateChange();
        /// <summary>
        /// 设备抽象基类
        /// </summary>
        protected device()
        {
        }
        /// <summary>
        /// 设备检测状态
        /// </summary>
        public abstract void CheckState();
        /// <summary>
        /// 通讯启动
        /// </summary>
        public abstract void Start();
        /// <summary>
        /// 通讯停止
        /// </summary>
        public abstract void Stop();
        /// <summary>
        /// 设备写数据接口
        /// </summary>
        public abstract void Write();
        /// <summary>
        /// 设备获取数据接口
        /// </summary>
        public abstract void Read();


        private bool _isOnLine;
        private bool _serviceState;
        private string _error;
        private string _message;
        [Description("设备接收主题")]
        public string DeviceGetNumber { get; set; }
        [Description("设备下发主题")]
        public string DevicePuNumber { get; set; }


        [Description("设备错误主题")]
        public string DeviceErro { get; set; }
        [Description("设备断开主题")]
        public string DeviceDis { get; set; }
        [Description("设备重连主题")]
        public string DeviceCon { get; set; }

        [Description("上线事件")]
        public event StateChange OnLine;
        [Description("掉线事件")]
        public event StateChange OffLine;
        [Description("服务启动")]
        public event StateChange OnStart;
        [Description("服务停止")]
        public event StateChange OnStop;
        [Description("错误消息")]
        public event ReceiveMessage OnError;
        [Description("消息通知")]
        public event ReceiveMessage OnMessage;

        [Description("是否在线")]
        public bool IsOnLine
        {
            get { return _isOnLine; }
            set
            {
                // OnLine fires only on a false-to-true change and OffLine only on true-to-false;
                // setting the same value again raises nothing. Handlers run on the thread pool via
                // Task.Run, so they may run after the setter returns and off the UI thread.
                if ((!_isOnLine) && (value))
                    Task.Run(() => { OnLine?.Invoke(); });
                else if ((_isOnLine) && (!value))
                    Task.Run(() => { OffLine?.Invoke(); });
                _isOnLine = value;
            }
        }
        public bool ServiceState
        {
            get { return _serviceState; }
            protected set
            {
                // Unlike IsOnLine, every assignment raises OnStart or OnStop, even when the value
                // is unchanged; only subclasses can set it.
                if (value)
                    Task.Run(() => { OnStart?.Invoke(); });
                else
                    Task.Run(() => { OnStop?.Invoke(); });
                _serviceState = value;
            }
        }
        public string Error
        {
            get { return _error; }
            // OnError receives the new text on every assignment, including repeats.
            set { Task.Run(() => { OnError?.Invoke(value); }); _error = value; }
        }
        #region 下行事件     
        public void AddEventHandller<T>(string eventName, Action<T> action)
        {
            // Each name holds at most one handler, and a second registration replaces the first.
            if (EventTable.ContainsKey(eventName))
                EventTable[eventName] = action;
            else
                EventTable.Add(eventName, action);
        }
        #endregion

        public string Message
        {
            get { return _message; }
            set
            { Task.Run(() => { OnMessage?.Invoke(value); }); _message = value; }
        }
        /// <summary>
        /// Values are stored as object, so a reader must cast back to the same Action&lt;T&gt;;
        /// casting with as to a different T yields null.
        /// </summary>
        protected Hashtable EventTable = new Hashtable();
    }
}
