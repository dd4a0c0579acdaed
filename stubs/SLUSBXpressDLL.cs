// Stand-in for the Silicon Labs USBXpress driver (SiUSBXp.dll) that the program talks to, with one
// logger behind it. The logger is a file, named by the environment variable EASYLOG_LOGGER, that
// holds the logger's configuration memory; with no such file no logger is connected. It answers
// the commands that DeviceDataFunctions sends:
//   [0, FF, FF]          reply [0, len lo, len hi] and the first min(length, 512) bytes
//   [4, FF, FF]          the same with the whole file
//   [1, len lo, len hi]  then len bytes, which replace the start of the file; reply one byte FF
// An empty file is a logger that does not answer. A read with nothing waiting fails at once.
// EASYLOG_OTHER_DEVICE, when set, is the product string of a device that is not a logger and that
// the driver lists before it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EasyLogUSB
{
    class SLUSBXpressDLL
    {
        public const int SI_SUCCESS = 0x00;
        private const int SI_DEVICE_NOT_FOUND = 0xFF;
        private const int SI_INVALID_HANDLE = 0x01;
        private const int SI_RX_QUEUE_NOT_READY = 0x10;

        public static int Status;
        public static IntPtr hUSBDevice = IntPtr.Zero;

        private static int readTimeout = 1000;
        private static int writeTimeout = 1000;
        private static bool open = false;
        private static Queue<byte> reply = new Queue<byte>();
        private static int pendingWrite = 0;

        private static string LoggerFile()
        {
            string path = Environment.GetEnvironmentVariable("EASYLOG_LOGGER");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            return path;
        }

        private static int LoggerNumber()
        {
            return string.IsNullOrEmpty(Environment.GetEnvironmentVariable("EASYLOG_OTHER_DEVICE")) ? 0 : 1;
        }

        public static int SI_GetNumDevices(ref int numDevices)
        {
            numDevices = (LoggerFile() == null ? 0 : 1) + LoggerNumber();
            return SI_SUCCESS;
        }

        public static int SI_GetProductString(int deviceNum, StringBuilder productString, int options)
        {
            productString.Length = 0;
            if (deviceNum < LoggerNumber())
            {
                productString.Append(Environment.GetEnvironmentVariable("EASYLOG_OTHER_DEVICE"));
                return SI_SUCCESS;
            }
            if (LoggerFile() == null || deviceNum != LoggerNumber())
                return SI_DEVICE_NOT_FOUND;
            productString.Append("EasyLog USB");
            return SI_SUCCESS;
        }

        public static int SI_GetTimeouts(ref int read, ref int write)
        {
            read = readTimeout;
            write = writeTimeout;
            return SI_SUCCESS;
        }

        public static int SI_SetTimeouts(int read, int write)
        {
            readTimeout = read;
            writeTimeout = write;
            return SI_SUCCESS;
        }

        public static int SI_Open(int deviceNum, ref IntPtr handle)
        {
            if (LoggerFile() == null || deviceNum != LoggerNumber())
                return SI_DEVICE_NOT_FOUND;
            open = true;
            handle = new IntPtr(1);
            reply.Clear();
            pendingWrite = 0;
            return SI_SUCCESS;
        }

        public static int SI_Close(IntPtr handle)
        {
            if (!open || handle != new IntPtr(1))
                return SI_INVALID_HANDLE;
            open = false;
            reply.Clear();
            pendingWrite = 0;
            return SI_SUCCESS;
        }

        public static int SI_FlushBuffers(IntPtr handle, int flushTransmit, int flushReceive)
        {
            if (!open)
                return SI_INVALID_HANDLE;
            if (flushReceive != 0)
                reply.Clear();
            return SI_SUCCESS;
        }

        public static unsafe int SI_Write(IntPtr handle, ref byte buffer, int bytesToWrite, ref int bytesWritten, int overlapped)
        {
            bytesWritten = 0;
            string path = LoggerFile();
            if (!open || path == null)
                return SI_INVALID_HANDLE;
            byte[] data = new byte[bytesToWrite];
            fixed (byte* p = &buffer)
            {
                for (int i = 0; i < bytesToWrite; i++)
                    data[i] = p[i];
            }
            bytesWritten = bytesToWrite;

            byte[] memory = File.ReadAllBytes(path);
            if (pendingWrite > 0)
            {
                // The configuration that a write command announced.
                int count = Math.Min(Math.Min(pendingWrite, data.Length), memory.Length);
                Array.Copy(data, memory, count);
                File.WriteAllBytes(path, memory);
                pendingWrite = 0;
                reply.Enqueue(0xFF);
                return SI_SUCCESS;
            }
            if (memory.Length == 0 || data.Length != 3)
                return SI_SUCCESS;

            if (data[0] == 0 || data[0] == 4)
            {
                int length = data[0] == 0 ? Math.Min(memory.Length, 512) : memory.Length;
                reply.Enqueue(0);
                reply.Enqueue((byte)(length & 0xFF));
                reply.Enqueue((byte)(length >> 8));
                for (int i = 0; i < length; i++)
                    reply.Enqueue(memory[i]);
            }
            else if (data[0] == 1)
            {
                pendingWrite = data[1] + (data[2] << 8);
            }
            return SI_SUCCESS;
        }

        public static unsafe int SI_Read(IntPtr handle, ref byte buffer, int bytesToRead, ref int bytesReturned, int overlapped)
        {
            bytesReturned = 0;
            if (!open)
                return SI_INVALID_HANDLE;
            if (reply.Count == 0)
                return SI_RX_QUEUE_NOT_READY;
            fixed (byte* p = &buffer)
            {
                while (bytesReturned < bytesToRead && reply.Count > 0)
                {
                    p[bytesReturned] = reply.Dequeue();
                    bytesReturned++;
                }
            }
            return SI_SUCCESS;
        }
    }
}
