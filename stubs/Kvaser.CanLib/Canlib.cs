// Stand-in for the Kvaser CANlib library and the interface on channel 0, with the generator
// controller on its bus. The bus's traffic is the text file named by CANLIB_FRAMES, one frame
// a line as ID#DATA in hex; after canBusOn a handle reads one frame every 4 ms, in order, and
// from the first again after the last. Only the members that Form1 calls are here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Kvaser.CanLib
{
    public static class Canlib
    {
        public enum canStatus
        {
            canOK = 0,
            canERR_PARAM = -1,
            canERR_NOMSG = -2,
            canERR_NOTFOUND = -3,
            canERR_INVHANDLE = -4
        }

        public const int canOPEN_ACCEPT_VIRTUAL = 0x20;
        public const int canBITRATE_250K = 250000;
        public const int canIOCTL_GET_EVENTHANDLE = 14;

        const int g_frame_ms = 4;   //the controller sends a frame every 4 ms

        class channel
        {
            public bool on_bus;
            public Stopwatch clock = new Stopwatch();
            public long sent;       //frames on the bus since canBusOn
            public int code, mask;  //acceptance filter
            public ManualResetEvent wait_event = new ManualResetEvent(false);
        }

        static readonly object g_lock = new object();
        static List<KeyValuePair<int, byte[]>> g_frames;    //null: no channel
        static readonly List<channel> g_channels = new List<channel>();

        public static void canInitializeLibrary()
        {
            string path = Environment.GetEnvironmentVariable("CANLIB_FRAMES");
            List<KeyValuePair<int, byte[]>> frames = null;

            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                frames = new List<KeyValuePair<int, byte[]>>();
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Trim().Split('#');
                    if (parts.Length != 2)
                    {
                        continue;
                    }

                    byte[] data = new byte[parts[1].Length / 2];
                    for (int i = 0; i < data.Length; i++)
                    {
                        data[i] = byte.Parse(parts[1].Substring(i * 2, 2), NumberStyles.HexNumber);
                    }
                    frames.Add(new KeyValuePair<int, byte[]>(int.Parse(parts[0], NumberStyles.HexNumber), data));
                }
            }

            lock (g_lock)
            {
                g_frames = frames;
            }
        }

        static channel get_channel(int handle)
        {
            return (handle >= 0 && handle < g_channels.Count) ? g_channels[handle] : null;
        }

        public static int canOpenChannel(int channel_num, int flags)
        {
            lock (g_lock)
            {
                if (channel_num != 0 || g_frames == null)
                {
                    return (int)canStatus.canERR_NOTFOUND;
                }
                g_channels.Add(new channel());
                return g_channels.Count - 1;
            }
        }

        /// <summary>
        /// In this stub every bus parameter is ignored and only the handle is checked. The library
        /// applies the bit rate and bit timing to the channel.
        /// </summary>
        public static canStatus canSetBusParams(int handle, int freq, int tseg1, int tseg2, int sjw, int no_samp, int sync_mode)
        {
            lock (g_lock)
            {
                return get_channel(handle) == null ? canStatus.canERR_INVHANDLE : canStatus.canOK;
            }
        }

        public static canStatus canBusOn(int handle)
        {
            lock (g_lock)
            {
                channel ch = get_channel(handle);
                if (ch == null)
                {
                    return canStatus.canERR_INVHANDLE;
                }
                ch.on_bus = true;
                ch.sent = 0;
                ch.clock.Restart();
                return canStatus.canOK;
            }
        }

        public static canStatus canBusOff(int handle)
        {
            lock (g_lock)
            {
                channel ch = get_channel(handle);
                if (ch == null)
                {
                    return canStatus.canERR_INVHANDLE;
                }
                ch.on_bus = false;
                return canStatus.canOK;
            }
        }

        public static canStatus canClose(int handle)
        {
            lock (g_lock)
            {
                channel ch = get_channel(handle);
                if (ch == null)
                {
                    return canStatus.canERR_INVHANDLE;
                }
                ch.wait_event.Close();
                g_channels[handle] = null;
                return canStatus.canOK;
            }
        }

        /// <summary>
        /// The is_extended flag is ignored here, so one code and mask apply to every frame. The
        /// library keeps separate filters for standard and extended IDs.
        /// </summary>
        public static canStatus canSetAcceptanceFilter(int handle, int code, int mask, int is_extended)
        {
            lock (g_lock)
            {
                channel ch = get_channel(handle);
                if (ch == null)
                {
                    return canStatus.canERR_INVHANDLE;
                }
                ch.code = code;
                ch.mask = mask;
                return canStatus.canOK;
            }
        }

        public static canStatus canIoCtl(int handle, int func, ref object buffer)
        {
            lock (g_lock)
            {
                channel ch = get_channel(handle);
                if (ch == null)
                {
                    return canStatus.canERR_INVHANDLE;
                }
                if (func != canIOCTL_GET_EVENTHANDLE)
                {
                    return canStatus.canERR_PARAM;
                }
                // Nothing ever sets this event in the stub, so a wait on it ends only at its
                // timeout. The library signals the event when frames arrive.
                buffer = ch.wait_event.SafeWaitHandle.DangerousGetHandle();
                return canStatus.canOK;
            }
        }

        public static canStatus canRead(int handle, out int id, byte[] msg, out int dlc, out int flags, out long time)
        {
            id = 0;
            dlc = 0;
            flags = 0;
            time = 0;

            lock (g_lock)
            {
                channel ch = get_channel(handle);
                if (ch == null)
                {
                    return canStatus.canERR_INVHANDLE;
                }
                if (!ch.on_bus || g_frames == null || g_frames.Count == 0)
                {
                    return canStatus.canERR_NOMSG;
                }

                //frames due by now, the first at canBusOn
                long due = ch.clock.ElapsedMilliseconds / g_frame_ms + 1;
                while (ch.sent < due)
                {
                    KeyValuePair<int, byte[]> frame = g_frames[(int)(ch.sent % g_frames.Count)];
                    time = ch.sent * g_frame_ms;
                    ch.sent++;

                    if ((frame.Key & ch.mask) == (ch.code & ch.mask))
                    {
                        id = frame.Key;
                        dlc = frame.Value.Length;
                        Array.Copy(frame.Value, msg, dlc);
                        return canStatus.canOK;
                    }
                }
                return canStatus.canERR_NOMSG;
            }
        }

        public static canStatus canGetErrorText(canStatus status, out string text)
        {
            switch (status)
            {
                case canStatus.canOK:
                    text = "No error";
                    break;
                case canStatus.canERR_PARAM:
                    text = "Error in parameter";
                    break;
                case canStatus.canERR_NOMSG:
                    text = "No messages available";
                    break;
                case canStatus.canERR_NOTFOUND:
                    text = "Specified channel not found";
                    break;
                case canStatus.canERR_INVHANDLE:
                    text = "Handle is invalid";
                    break;
                default:
                    text = "Unknown error (" + (int)status + ")";
                    break;
            }
            return canStatus.canOK;
        }
    }
}
