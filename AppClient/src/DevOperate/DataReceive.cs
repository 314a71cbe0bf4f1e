/*
 * Starts one background thread per connection that reads frames until the stream ends or throws,
 * then tears down through DataSend.Drop. Ack frames raise RecAckEvents; level frames write into
 * the device's levels for the current input mode and raise DspVuEvents. Both events are raised on
 * that receive thread, not on the UI thread.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace DevOperate
{
    /// <summary>
    /// 接收设备的帧：应答（0x01）与电平（0x07），每条连接一个接收线程
    /// </summary>
    public static class DataReceive
    {
        #region 事件
        /// <summary>
        /// 电平已更新（设备 guid）
        /// </summary>
        public delegate void VuEvents(string key);

        /// <summary>
        /// 设备应答（设备 guid，错误码，0 = 完成）
        /// </summary>
        public delegate void AckEvents(string key, uint err);

        /// <summary>
        /// 收到应答，数据：被应答的命令 | 错误码
        /// </summary>
        public static event AckEvents RecAckEvents;

        /// <summary>
        /// 收到电平并已存入 DspVuList，数据：个数 | 每个电平一个浮点 dB（按 DspVuList[mode] 的顺序）
        /// </summary>
        public static event VuEvents DspVuEvents;
        #endregion

        #region 接收
        /// <summary>
        /// 开始接收线程；连接断开时清 Online
        /// </summary>
        internal static void Start(string guid, TcpClient client, DevMess mess)
        {
            // A background thread, so it does not keep the process alive.
            new Thread(() =>
            {
                try
                {
                    NetworkStream s = client.GetStream();
                    DataFrame f;
                    while ((f = DataFrame.Read(s)) != null) Handle(guid, mess, f);
                }
                catch (Exception) { }
                // Runs on every exit. Drop clears Online only if this client is still the one
                // registered for the guid.
                DataSend.Drop(guid, client, mess);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 处理一帧
        /// </summary>
        private static void Handle(string guid, DevMess mess, DataFrame f)
        {
            if (f.Cmd == 0x01)
            {
                // By the event's data layout, byte 0 is the acknowledged command and byte 1 the
                // error code; only the error code is passed on.
                RecAckEvents?.Invoke(guid, f.Payload[1]);
            }
            else if (f.Cmd == 0x07)
            {
                int i = 0;
                // Levels are assigned in the enumeration order of the dictionary for the current
                // input mode.
                foreach (ProDspVu vu in mess.DspVuList[mess.Audio.InputMode.Mode].Values)
                {
                    // Stops at the count in byte 0 or at the end of the dictionary, whichever
                    // comes first.
                    if (i >= f.Payload[0]) break;
                    // Level i is a 4-byte float at offset 1 + 4i: level 2 reads bytes 9 to 12.
                    // DspVu is a field, so its stored struct is updated in place.
                    vu.DspVu.Level = BitConverter.ToSingle(f.Payload, 1 + 4 * i++);
                }
                // Raised even when no level was stored.
                DspVuEvents?.Invoke(guid);
            }
        }
        #endregion
    }
}
