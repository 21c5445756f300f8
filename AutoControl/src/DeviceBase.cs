/*
 * Holds the connection settings shared by device and its subclasses. DeviceHelper.GetDevOpt fills
 * them from the device table, and the subclasses read them when they start.
 */
using System;

namespace AutoControl
{
    public class DeviceBase
    {
        [System.ComponentModel.Description("设备编号")]
        public string Id { get; set; }
        [System.ComponentModel.Description("设备类型")]
        public string Type { get; set; }
        [System.ComponentModel.Description("设备IP地址")]
        public string Ip { get; set; }
        [System.ComponentModel.Description("设备端口号")]
        public int Port { get; set; }
        [System.ComponentModel.Description("目标端口号")]
        public int BindPort { get; set; }

        public DeviceBase()
        {

        }
    }


}
