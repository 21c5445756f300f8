// Stand-in for the QingYuan LED board and voice library: each message is written to standard output.
using System;

namespace AutoControl
{
    public class QYLED_DLL
    {
        public static int SendCollectionData_Net(string content, string ip, int netProtocol, int typeNo, int fontColor, int fontBody, int fontSize)
        {
            return Print("LED", ip, content);
        }

        public static int PlayVoice_Net(string content, string ip, string rs485Addr, int netProtocol, int rsPort)
        {
            return Print("VOICE", ip, content);
        }

        private static int Print(string kind, string ip, string content)
        {
            try { Console.WriteLine(kind + " " + ip + ": " + content); }
            catch (Exception ex) { }
            return 0;
        }
    }
}
