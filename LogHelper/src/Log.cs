/*
 * Appends timestamped lines to text files in the directory that was current when the class was
 * first used. Each Write overload opens the target file in append mode, writes one line made of
 * local time, a separator and the content, and then closes the writer and stream. Byte arrays are
 * written as uppercase two-digit hex. Overloads without a file name write to log.txt; the others
 * add ".txt" to the given name.
 */
using System;
using System.IO;
using System.Text;

namespace LogHelper
{
    public class Log
    {
        /// <summary>
        /// Read once, when the type is initialized, so later changes to the current directory do
        /// not move the log.
        /// </summary>
        private static readonly string RootPath = Environment.CurrentDirectory;
        public static void Write(string content)
        {            
            // Any exception is caught and discarded, so the caller returns normally even if
            // nothing was written.
            try
            {
                FileStream stream = new FileStream(RootPath + "\\" + "log.txt", FileMode.Append);
                StreamWriter sw = new StreamWriter(stream);
                sw.WriteLine(DateTime.Now + " ---" + content);
                sw.Close();
                stream.Close();
            }
            catch (Exception)
            {

            }
        }


        public static void Write(byte[] content)
        {
          
            try
            {
                StringBuilder builder = new StringBuilder();
                foreach (byte b in content)
                {
                    // For example, bytes {0x0A, 0xFF} become "0AFF"; a null array throws and is
                    // caught.
                    builder.AppendFormat("{0:X2}", b);
                }
                FileStream stream = new FileStream(RootPath + "\\" + "log.txt", FileMode.Append);
                StreamWriter sw = new StreamWriter(stream);
                // Unlike the other overloads, no space comes before the separator here.
                sw.WriteLine(DateTime.Now + "---" + builder);
                sw.Close();
                stream.Close();
            }
            catch (Exception e)
            {
                
            }
        }
        public static void Write(string filename, byte[] content)
        {
          
            try
            {
                StringBuilder builder = new StringBuilder();
                foreach (byte b in content)
                {
                    builder.AppendFormat("{0:X2}", b);
                }
                // For example, filename "trace" appends to RootPath\trace.txt.
                FileStream stream = new FileStream(RootPath + "\\" + filename + ".txt", FileMode.Append);
                StreamWriter sw = new StreamWriter(stream);
                sw.WriteLine(DateTime.Now + " ---" + builder);
                sw.Close();
                stream.Close();
            }
            catch (Exception)
            {
            }
        }

        public static void Write(string filename, string content)
        {
          
            try
            {
                FileStream stream = new FileStream(RootPath + "\\" + filename + ".txt", FileMode.Append);
                StreamWriter sw = new StreamWriter(stream);
                sw.WriteLine(DateTime.Now + " ---" + content);
                sw.Close();
                stream.Close();
            }
            catch (Exception)
            {
                
            }
        }
    }
}
