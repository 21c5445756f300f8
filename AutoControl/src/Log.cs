/*
 * Appends timestamped text lines to log files under the process working directory, which is
 * captured once as RootPath. WriteLog writes to one file per day in a log subfolder that it
 * creates as needed. The Write overloads append to log.txt or a named .txt file directly in
 * RootPath, converting byte arrays to hex first. Every write opens, appends and closes its file,
 * and every error is swallowed, so logging never throws to the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
namespace AutoControl
{
    public class Log
    {
        //获取程序启动的路径
        static readonly string RootPath = System.Environment.CurrentDirectory; 

        #region  log文件处理方法
        /// <summary>
        /// Static and rewritten by both the constructor and WriteLog, so these fields hold the path
        /// of the most recent setup rather than any per-instance state.
        /// </summary>
        private static string filename;//文件
        private static string folder;//文件夹
        public Log()
        {
            
           
             folder = RootPath + "\\log";
            if (!System.IO.Directory.Exists(folder)) System.IO.Directory.CreateDirectory(folder);
            filename = folder + "/" + DateTime.Now.ToString("yyyymmdd") + ".txt";
        }
        public static void WriteLog(string _msg)
        {
            try
            {
                //获取程序启动的路径
                folder = RootPath + "\\log";
                // Creates the folder on each call if it is missing, so deleting it while the
                // program runs does not stop logging.
                if (!System.IO.Directory.Exists(folder)) System.IO.Directory.CreateDirectory(folder);

                // The name is the current day in yyyy-MM-dd form, so messages roll over into a new
                // file at midnight without any rotation step.
                filename = folder + "/" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";


                //日志文件存在，写日志
                if (File.Exists(filename))
                {
                    //获取文件大小
                    long fileLen = 0;
                    // Only reads the current file length; the append below uses its own stream.
                    using (FileStream fs = File.OpenRead(filename))
                    {
                        fileLen = fs.Length;
                    }

                    //写日志
                    FileStream fStream = new FileStream(filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    StreamWriter sw = new StreamWriter(fStream);
                    // Each line is the local time, a tab, then the message.
                    sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + _msg);
                    sw.Close();
                    fStream.Close();
                }
                else
                {
                    // Append, not Create: another thread may have made the file since the check above.
                    FileStream fs1 = new FileStream(filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    StreamWriter sw = new StreamWriter(fs1);
                    sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + _msg);
                    sw.Close();
                    fs1.Close();
                }
            }
            catch (Exception e)
            {
            }
        }
#endregion

        public static void Write(byte[] content)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in content)
                {
                    // Writes two upper-case hex digits per byte with no separator, so bytes 0x0A
                    // and 0xFF become "0AFF"; null content throws here and nothing is written.
                    sb.AppendFormat("{0:X2}", b);
                }
                // FileMode.Append creates log.txt if it is absent. With the default sharing,
                // another writer holding the file open makes this throw, and the line is then not
                // written.
                FileStream fs = new FileStream(RootPath + @"\log.txt", FileMode.Append);
                StreamWriter streamwriter = new StreamWriter(fs);
                streamwriter.WriteLine(DateTime.Now.ToString() + "---" + sb);
                streamwriter.Close();
                fs.Close();
            }
            catch (Exception ex) { }
        }

        public static void Write(string filename, byte[] content)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in content)
                {
                    sb.AppendFormat("{0:X2}", b);
                }
                // ".txt" is added to the name, so filename "recv" writes to recv.txt in RootPath.
                FileStream fs = new FileStream(RootPath + @"\" + filename + ".txt", FileMode.Append);
                StreamWriter streamwriter = new StreamWriter(fs);
                streamwriter.WriteLine(DateTime.Now.ToString() + " ---" + sb);
                streamwriter.Close();
                fs.Close();
            }
            catch (Exception ex) { }
        }

        public static void Write(string filename, string content)
        {
            try
            {
                // Same as the byte overload, but the text is written unchanged.
                FileStream fs = new FileStream(RootPath + @"\" + filename + ".txt", FileMode.Append);
                StreamWriter streamwriter = new StreamWriter(fs);
                streamwriter.WriteLine(DateTime.Now.ToString() + " ---" + content);
                streamwriter.Close();
                fs.Close();
            }
            catch (Exception ex) { }
        }
    }
}
