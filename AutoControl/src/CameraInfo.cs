/*
 * Holds a camera's address, port, user name and password as public fields, with no behaviour.
 */
using System.Windows.Forms;

namespace AutoControl
{
    public class CameraInfo
    {

        public CameraInfo()
        {
          
        }
        public string CameraIP;
        public int CameraPort;
        public string UserName;
        public string PassWord;
    }
}
