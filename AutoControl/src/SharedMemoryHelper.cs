/*
 * Passes one text message between processes through a named 1024-byte memory-mapped region,
 * guarded by a named Mutex so a write and a read never overlap. WriteToSharedMemory creates or
 * opens the region on first use and keeps it. IsSharedMemoryCreated checks whether the region
 * exists. ReadFromSharedMemory opens it by name and decodes the bytes as UTF-8.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Threading;

namespace AutoControl
{
    public class SharedMemoryHelper
    {
        
        // 定义全局共享内存对象的名称和同步对象的名称
        private string memoryName;
        private string mutexName;
        Mutex mutex;
        // The written mapping is kept open for the life of this object: a named mapping that is not
        // persisted disappears once its last handle is closed, and the reader opens it later.
        MemoryMappedFile memoryMappedFile;

        public SharedMemoryHelper(string memoryName, string mutexName)
        {
            this.memoryName = memoryName;
            this.mutexName = mutexName;
            // Not owned at creation; every process using the same mutexName shares this lock.
            mutex = new Mutex(false, mutexName);

        }
        /// <summary>
        /// 检查共享内存是否只启动一个： 如果上位机主页面没有打开， 第一次读取会报错
        /// </summary>
        /// <returns></returns>
        public bool IsSharedMemoryCreated()
        {
            try
            {
                // The region is opened and disposed at once, only to test whether it exists.
                MemoryMappedFile.OpenExisting(memoryName).Dispose();
                return true;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }
        // 写入共享内存
        public void WriteToSharedMemory(string message)
        {
            mutex.WaitOne();
            try
            {
                if (memoryMappedFile == null)
                    memoryMappedFile = MemoryMappedFile.CreateOrOpen(memoryName, 1024);
                using (var accessor = memoryMappedFile.CreateViewAccessor())
                {
                    // Zeroing first keeps a short message from inheriting the tail of a longer
                    // one: writing "ABCDE" then "XY" would otherwise read back "XYCDE".
                    var clearBytes = new byte[1024];
                    accessor.WriteArray(0, clearBytes, 0, clearBytes.Length);
                    byte[] byteArray = Encoding.UTF8.GetBytes(message);
                    accessor.WriteArray(0, byteArray, 0, byteArray.Length);
                }

            }
            finally
            {
                mutex.ReleaseMutex();
            }
        }
        // 读取共享内存
        public string ReadFromSharedMemory()
        {
            mutex.WaitOne();
            try
            {
                using (var memoryMappedFile = MemoryMappedFile.OpenExisting(memoryName))
                using (var accessor = memoryMappedFile.CreateViewAccessor())
                {
                    byte[] buffer = new byte[1024];
                    accessor.ReadArray(0, buffer, 0, buffer.Length);
                    // TrimEnd drops the zero padding left by the writer's clear.
                    return Encoding.UTF8.GetString(buffer).TrimEnd('\0'); // Remove trailing null characters
                }
            }
            catch (FileNotFoundException ex)
            {
                // A missing region becomes InvalidOperationException, and the finally block still
                // releases the mutex.
                throw new InvalidOperationException("找不到共享内存文件.");
            }
            finally
            {
                mutex.ReleaseMutex();
            }
        }

    }
}
