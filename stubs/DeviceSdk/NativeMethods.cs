// Stand-in for the Wentong plate camera library (CLIENT_LPRC_*): every call succeeds and no result arrives.
using System;

namespace AutoControl
{
    public class NativeMethods
    {
        public static void CLIENT_LPRC_RegCLIENTConnEvent(CLIENT_LPRC_ConnectCallback connectCallback) { }

        public static void CLIENT_LPRC_RegDataEx2Event(CLIENT_LPRC_DataEx2Callback dataEx2Callback) { }

        public static uint CLIENT_LPRC_InitSDK(uint nPort, IntPtr hWndHandle, uint uMsg, IntPtr chServerIP, uint dwUser) { return 0; }

        public static void CLIENT_LPRC_QuitSDK() { }

        public static uint CLIENT_LPRC_QuitDevice(IntPtr chCLIENTIP) { return 0; }
    }
}
