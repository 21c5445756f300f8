// Stand-in for the S7.Net PLC library: an in-memory data image per PLC IP instead of a PLC.
using System;
using System.Collections.Generic;

namespace S7.Net
{
    public enum CpuType
    {
        S7200,
        S71200,
        S71500
    }

    public class Plc
    {
        static readonly Dictionary<string, Dictionary<string, object>> images = new Dictionary<string, Dictionary<string, object>>();
        readonly Dictionary<string, object> image;

        /// <summary>
        /// cpu, rack and slot are ignored; every Plc made for the same IP shares one image, which
        /// plays the part of the device's memory.
        /// </summary>
        public Plc(CpuType cpu, string ip, short rack, short slot)
        {
            lock (images)
            {
                if (!images.TryGetValue(ip, out image))
                {
                    image = new Dictionary<string, object>();
                    images[ip] = image;
                }
            }
        }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Always succeeds and opens no connection, where S7.Net connects and throws when the PLC
        /// cannot be reached.
        /// </summary>
        public void Open()
        {
            IsConnected = true;
        }

        public void Close()
        {
            IsConnected = false;
        }

        public object Read(string address)
        {
            string key = address.Trim().ToUpperInvariant();
            lock (images)
            {
                object value;
                if (image.TryGetValue(key, out value))
                {
                    return value;
                }
            }
            // An address that was never written reads as zero of its width, with no check that the
            // block exists.
            return ToWidth(key, false);
        }

        public void Write(string address, object value)
        {
            string key = address.Trim().ToUpperInvariant();
            object stored = ToWidth(key, value);
            lock (images)
            {
                image[key] = stored;
            }
        }

        // Bit addresses hold bool; DBD/MD hold uint (a float as its bit pattern), DBW/MW ushort, DBB/MB byte.
        static object ToWidth(string key, object value)
        {
            char kind = key.StartsWith("DB") ? key[key.IndexOf('.') + 3] : key[1];
            switch (kind)
            {
                case 'D':
                    return value is float ? BitConverter.ToUInt32(BitConverter.GetBytes((float)value), 0) : Convert.ToUInt32(value);
                case 'W':
                    return Convert.ToUInt16(value);
                case 'B':
                    return Convert.ToByte(value);
                default:
                    return Convert.ToBoolean(value);
            }
        }
    }

    public static class Conversion
    {
        public static float ConvertToFloat(this uint input)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(input), 0);
        }
    }
}
