/*
 * Manages one TCP link per device guid. Connect drops any earlier link, connects, creates a fresh
 * send queue, marks the device Online, then starts a send thread here and a receive thread in
 * DataReceive. The send thread polls the queue and writes frames while its client is still the one
 * registered for the guid. Drop is the shared teardown for both threads and Disconnect. It removes
 * the link only when the guid still maps to that exact client, so a thread left over from an older
 * connection cannot clear Online for a newer one.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Net.Sockets;
using System.Threading;

namespace DevOperate
{
    /// <summary>
    /// 设备连接与发送：每个设备一条 TCP 连接，一个发送线程把队列中的帧依次发出
    /// </summary>
    public static class DataSend
    {
        #region 字段
        /// <summary>
        /// 发送队列，按设备 guid
        /// </summary>
        public static Dictionary<string, ConcurrentQueue<DataFrame>> DevFrameList = new Dictionary<string, ConcurrentQueue<DataFrame>>();

        /// <summary>
        /// 已连接的设备，按 guid
        /// </summary>
        internal static ConcurrentDictionary<string, TcpClient> Links = new ConcurrentDictionary<string, TcpClient>();
        #endregion

        #region 连接
        /// <summary>
        /// 按 App.config 的 DeviceHost/DevicePort（默认 127.0.0.1:5000）连接设备，置 Online，
        /// 开始发送和接收。连不上时抛出 SocketException，Online 保持 false。
        /// </summary>
        public static void Connect(DataRow row)
        {
            string guid = row["guid"].ToString();
            DevMess mess = (DevMess)row["mess"];
            // Removing the old link makes the old send thread's loop check fail, so that thread
            // stops.
            Disconnect(row);
            // The constructor connects and blocks. If it throws, nothing below has run, so Online
            // stays false.
            TcpClient client = new TcpClient(ConfigurationManager.AppSettings["DeviceHost"] ?? "127.0.0.1",
                int.Parse(ConfigurationManager.AppSettings["DevicePort"] ?? "5000"));
            ConcurrentQueue<DataFrame> queue = new ConcurrentQueue<DataFrame>();
            // Replaces any earlier queue; frames still waiting in it are not sent.
            DevFrameList[guid] = queue;
            Links[guid] = client;
            mess.Online = true;
            new Thread(() =>
            {
                try
                {
                    NetworkStream s = client.GetStream();
                    // The identity check ends the loop once Disconnect, Drop or a newer Connect
                    // has replaced this client.
                    while (Links.TryGetValue(guid, out TcpClient c) && c == client)
                    {
                        if (!queue.TryDequeue(out DataFrame f))
                        {
                            // When the queue is empty, the thread polls every 5 ms.
                            Thread.Sleep(5);
                            continue;
                        }
                        byte[] b = f.ToBytes();
                        s.Write(b, 0, b.Length);
                    }
                }
                catch (System.Exception) { }
                Drop(guid, client, mess);
            }) { IsBackground = true }.Start();
            DataReceive.Start(guid, client, mess);
        }

        /// <summary>
        /// 断开设备，清 Online
        /// </summary>
        public static void Disconnect(DataRow row)
        {
            string guid = row["guid"].ToString();
            if (Links.TryGetValue(guid, out TcpClient client)) Drop(guid, client, (DevMess)row["mess"]);
        }

        /// <summary>
        /// 连接断开（任一方）：关闭连接；仍是该设备当前的连接时清 Online
        /// </summary>
        internal static void Drop(string guid, TcpClient client, DevMess mess)
        {
            // Through ICollection, Remove on a KeyValuePair succeeds only when both the key and
            // the value match.
            if (((ICollection<KeyValuePair<string, TcpClient>>)Links).Remove(new KeyValuePair<string, TcpClient>(guid, client)))
            {
                mess.Online = false;
            }
            // The client is closed even when the link was already gone. This makes the other
            // thread's stream operation fail, and its own call to Drop then finds nothing to
            // remove.
            client.Close();
        }
        #endregion
    }
}
