/*
 * Turns parameter and preset objects into DataFrames and queues them for the send threads.
 * BinaryWriter writes little-endian, so fields appear in the order written, and ProParam objects
 * get a three-byte address first. The frame header's preset comes from the device's current
 * PresetIndex, which GetPresetParam sets for the duration of its call. Queuing is skipped while
 * the row's device is offline.
 */
using System;
using System.Data;
using System.IO;

namespace DevOperate
{
    /// <summary>
    /// 由参数对象组帧，并放入设备的发送队列
    /// </summary>
    public static class FrameBuild
    {
        /// <summary>
        /// 组帧，帧头预设号取设备的 PresetIndex。
        /// 参数数据：模块 | 通道 | 序号 | 参数值（小端，浮点为 IEEE 32 位）。
        /// </summary>
        /// <param name="row">设备行（mess）</param>
        /// <param name="obj">参数对象或预设命令</param>
        /// <param name="cmd">命令</param>
        public static DataFrame BuildFrame(DataRow row, object obj, byte cmd)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // Preset command objects are not ProParam, so their payload has no address bytes.
            ProParam p = obj as ProParam;
            if (p != null)
            {
                // For example, band 2 of Out3 gives module, channel and index bytes 01 03 02.
                w.Write(p.Module);
                w.Write(p.Channel);
                w.Write(p.Index);
            }
            switch (obj)
            {
                // A PEQ band adds 14 bytes (1 + 4 + 4 + 4 + 1), making a 17-byte payload.
                case ProPeq o: w.Write(o.Peq.Type); w.Write(o.Peq.Fc); w.Write(o.Peq.Gain); w.Write(o.Peq.Q); w.Write(o.Peq.Bypass); break;
                case ProHlpf o: w.Write(o.Hlpf.Type); w.Write(o.Hlpf.Fc); w.Write(o.Hlpf.Bypass); break;
                case ProGain o: w.Write(o.Gain.Value); w.Write(o.Gain.Mute); w.Write(o.Gain.Phase); break;
                case ProDelay o: w.Write(o.Delay.Time); break;
                case ProIOMixer o: w.Write(o.Mixer.Mute); w.Write(o.Mixer.Phase); w.Write(o.Mixer.Gain); break;
                // Write(byte[]) writes the name bytes with no length prefix.
                case ProPresetSave o: w.Write(o.PresetNo); w.Write(o.PresetName); break;
                case ProPresetLoad o: w.Write(o.LoadNo); break;
                case ProPresetDelete o: w.Write(o.PresetNo); break;
                // ProDspVu reaches this case too, since it has no layout here.
                default: throw new ArgumentException("no frame for " + obj);
            }
            return new DataFrame { Cmd = cmd, Preset = ((DevMess)row["mess"]).PresetIndex, Payload = ms.ToArray() };
        }

        /// <summary>
        /// 组帧并放入设备的发送队列（all 时放入每个已连接设备的队列）；设备离线时不发送
        /// </summary>
        public static DataFrame BuildFrame(DataRow row, object obj, byte cmd, bool all)
        {
            DataFrame f = BuildFrame(row, obj, cmd);
            Send(row, f, all);
            return f;
        }

        /// <summary>
        /// 请求电平：数据为当前输入模式的电平个数
        /// </summary>
        public static void BuildVuFrame(DataRow row)
        {
            DevMess mess = (DevMess)row["mess"];
            // The request carries the number of levels for the current input mode.
            byte count = (byte)mess.DspVuList[mess.Audio.InputMode.Mode].Count;
            Send(row, new DataFrame { Cmd = 0x07, Payload = new byte[] { count } }, false);
        }

        /// <summary>
        /// 放入发送队列
        /// </summary>
        private static void Send(DataRow row, DataFrame f, bool all)
        {
            // Only the given row's Online flag is checked, even when all is true.
            if (!((DevMess)row["mess"]).Online) return;
            // Each key in Links has a queue, because Connect stores the queue before the link.
            foreach (string key in all ? DataSend.Links.Keys : new[] { row["guid"].ToString() })
            {
                // With all, the same DataFrame object goes into every queue.
                DataSend.DevFrameList[key].Enqueue(f);
            }
        }
    }
}
