/*
 * Holds one outcome record as plain get/set properties over private fields, with no logic linking
 * them.
 */
using System.Runtime.Remoting.Messaging;

namespace AutoControl
{
    public class Result
    {
        private bool flag;
        private int deviceID;
        private string _car;
        private bool _monitorCar;
        private bool _CarImage;
        private bool _cameraConnect;

        /// <summary>
        /// Sets nothing, so the booleans start false, DeviceID starts at 0 and Car starts null.
        /// </summary>
        public Result()
        {

        }
        public string Car { get => _car; set => _car = value; }
        public bool MonitorCar { get => _monitorCar; set => _monitorCar = value; }
        public bool CarImage { get => _CarImage; set => _CarImage = value; }
        public bool CameraConnect { get => _cameraConnect; set => _cameraConnect = value; }
        public int DeviceID { get => deviceID; set => deviceID = value; }
        public bool Flag { get => flag; set => flag = value; }
        public string Message { get => message; set => message = value; }

        /// <summary>
        /// Starts empty rather than null, so Message can be read before it is set.
        /// </summary>
        private string message="";
    }
}
