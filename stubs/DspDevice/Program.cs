// Stand-in for the DSP device (not the real hardware): it speaks the client's frame protocol on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DevOperate;

namespace DspDevice
{
    /// <summary>
    /// 设备替身：按地址（模块、通道、序号）保存当前参数和 21 个预设，应答每条命令，回送合成电平
    /// </summary>
    internal static class Program
    {
        #region 字段
        private static readonly Dictionary<int, byte[]> _live = new Dictionary<int, byte[]>();
        private static readonly Dictionary<int, byte[]>[] _slots = Enumerable.Range(0, 21).Select(i => new Dictionary<int, byte[]>()).ToArray();
        private static readonly DateTime _start = DateTime.Now;
        #endregion

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5000;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("DspDevice: a stand-in for the DSP device, not the real hardware; listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        #region 收发
        /// <summary>
        /// 一个客户端：读帧、执行、应答（电平请求回送电平）
        /// </summary>
        private static void Serve(TcpClient client)
        {
            try
            {
                NetworkStream s = client.GetStream();
                DataFrame f;
                while ((f = DataFrame.Read(s, bad => Log("dropped frame 0x" + bad.Cmd.ToString("X2") + ": bad sum"))) != null)
                {
                    DataFrame reply;
                    lock (_live) reply = f.Cmd == 0x07 ? Levels(f.Payload[0]) : new DataFrame { Cmd = 0x01, Payload = new byte[] { f.Cmd, Apply(f) } };
                    byte[] b = reply.ToBytes();
                    s.Write(b, 0, b.Length);
                }
            }
            catch (Exception) { }
            client.Close();
        }

        /// <summary>
        /// 执行一条命令，返回错误码（0 完成，1 未知命令或数据不对）
        /// </summary>
        private static byte Apply(DataFrame f)
        {
            byte[] p = f.Payload;
            try
            {
                switch (f.Cmd)
                {
                    case 0x05:
                    case 0x1A:
                        _live[Key(p)] = p.Skip(3).ToArray();
                        Log("write " + Text(p));
                        return 0;
                    case 0x06:
                        _slots[f.Preset][Key(p)] = p.Skip(3).ToArray();
                        Log("preset " + f.Preset + " write " + Text(p));
                        return 0;
                    case 0x09:
                        _slots[p[0]] = new Dictionary<int, byte[]>(_live);
                        Log("save preset " + p[0] + " \"" + Encoding.UTF8.GetString(p, 1, p.Length - 1) + "\"");
                        return 0;
                    case 0x0A:
                        uint no = BitConverter.ToUInt32(p, 0);
                        foreach (KeyValuePair<int, byte[]> kv in _slots[no]) _live[kv.Key] = kv.Value;
                        Log("load preset " + no);
                        return 0;
                    case 0x0B:
                        _slots[p[0]].Clear();
                        Log("delete preset " + p[0]);
                        return 0;
                }
            }
            catch (Exception e)
            {
                Log("refused 0x" + f.Cmd.ToString("X2") + ": " + e.Message);
                return 1;
            }
            Log("unknown command 0x" + f.Cmd.ToString("X2"));
            return 1;
        }

        /// <summary>
        /// 电平应答：每个电平是一个缓慢变化的正弦（-40..0 dB），各自周期不同
        /// </summary>
        private static DataFrame Levels(int count)
        {
            double t = (DateTime.Now - _start).TotalSeconds;
            byte[] p = new byte[1 + 4 * count];
            p[0] = (byte)count;
            for (int i = 0; i < count; i++)
            {
                BitConverter.GetBytes((float)(-20 + 20 * Math.Sin(2 * Math.PI * t / (3 + i)))).CopyTo(p, 1 + 4 * i);
            }
            return new DataFrame { Cmd = 0x07, Payload = p };
        }
        #endregion

        #region 文本
        /// <summary>
        /// 参数地址：模块、通道、序号
        /// </summary>
        private static int Key(byte[] p)
        {
            return p[0] << 16 | p[1] << 8 | p[2];
        }

        /// <summary>
        /// 参数的可读文本
        /// </summary>
        private static string Text(byte[] p)
        {
            Func<int, float> f = i => BitConverter.ToSingle(p, i);
            Func<int, uint> u = i => BitConverter.ToUInt32(p, i);
            string o = "Out" + p[1];
            switch (p[0])
            {
                case 1: return o + " PEQ band " + p[2] + " fc=" + u(4) + " gain=" + f(8).ToString("0.0") + " q=" + f(12).ToString("0.##") + " bypass=" + p[16];
                case 2:
                case 3: return o + (p[0] == 2 ? " HPF" : " LPF") + " type=" + p[3] + " fc=" + u(4) + " bypass=" + p[8];
                case 4: return o + " gain=" + f(3).ToString("0.0") + " mute=" + p[7] + " phase=" + p[8];
                case 5: return o + " delay=" + f(3).ToString("0.##") + " ms";
                case 6: return "mixer In" + p[2] + "->" + o + " mute=" + p[3] + " phase=" + p[4] + " gain=" + f(5).ToString("0.0");
                case 7: return (p[1] == 0 ? "Main" : "Sub") + " gain=" + f(3).ToString("0.0") + " mute=" + p[7] + " phase=" + p[8];
            }
            return "module " + p[0] + " channel " + p[1] + " index " + p[2];
        }

        private static void Log(string line)
        {
            Console.WriteLine(line);
            Console.Out.Flush();
        }
        #endregion
    }
}
