/*
 * Holds a device's parameters in dictionaries keyed by channel name. DevParams supplies a deep
 * copy and a flat sequence of all parameters; DevArchive reuses that shape for presets, and
 * DevMess adds connection state, input levels and preset slots. The DevMess constructor builds
 * everything from the product tables: defaults come from ParamSet, each OutSet row gets its output
 * parameters, there are two master gains, and each input mode gets its input levels and one mixer
 * entry per input-output pair. Copies are independent because every parameter object holds only
 * struct values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DevOperate
{
    /// <summary>
    /// 设备的全部参数（DevMess 与 DevArchive 共用）
    /// </summary>
    public class DevParams
    {
        /// <summary>
        /// Keyed by output channel; each array holds one ProPeq per band, one band per Fc default.
        /// </summary>
        public Dictionary<string, ProPeq[]> PeqList = new Dictionary<string, ProPeq[]>();
        public Dictionary<string, ProHlpf> HpfList = new Dictionary<string, ProHlpf>();
        public Dictionary<string, ProHlpf> LpfList = new Dictionary<string, ProHlpf>();
        public Dictionary<string, ProGain> GainList = new Dictionary<string, ProGain>();
        public Dictionary<string, ProGain> McuGainList = new Dictionary<string, ProGain>();
        public Dictionary<string, ProDelay> DelayList = new Dictionary<string, ProDelay>();
        /// <summary>
        /// 按输入模式：["InX-OutY"] 混音
        /// </summary>
        public Dictionary<string, ProIOMixer>[] IOMixerList = new Dictionary<string, ProIOMixer>[2];

        /// <summary>
        /// 把全部参数深复制到 to
        /// </summary>
        public void CopyTo(DevParams to)
        {
            // The PEQ arrays are rebuilt with a clone of each band, so the copy and the source
            // share no band objects.
            to.PeqList = this.PeqList.ToDictionary(k => k.Key, k => k.Value.Select(p => (ProPeq)p.Copy()).ToArray());
            to.HpfList = Copy(this.HpfList);
            to.LpfList = Copy(this.LpfList);
            to.GainList = Copy(this.GainList);
            to.McuGainList = Copy(this.McuGainList);
            to.DelayList = Copy(this.DelayList);
            // Copies each input mode's dictionary; the DevMess constructor fills both.
            to.IOMixerList = this.IOMixerList.Select(d => Copy(d)).ToArray();
        }

        /// <summary>
        /// 全部参数，每个一帧
        /// </summary>
        public IEnumerable<ProParam> AllParams()
        {
            // Order: PEQ bands, HPF, LPF, gain, delay, the mixers of both modes, then the master
            // gains. GetPresetParam emits its frames in this order.
            return this.PeqList.Values.SelectMany(a => a).Cast<ProParam>()
                .Concat(this.HpfList.Values).Concat(this.LpfList.Values)
                .Concat(this.GainList.Values).Concat(this.DelayList.Values)
                .Concat(this.IOMixerList.SelectMany(d => d.Values)).Concat(this.McuGainList.Values);
        }

        private static Dictionary<string, T> Copy<T>(Dictionary<string, T> d) where T : ProParam
        {
            // Copy returns ProParam, but MemberwiseClone keeps the runtime type, so the cast to T
            // holds.
            return d.ToDictionary(k => k.Key, k => (T)k.Value.Copy());
        }
    }

    /// <summary>
    /// 存档：一份 DevMess 全部参数的深复制
    /// </summary>
    public class DevArchive : DevParams
    {
    }

    /// <summary>
    /// 输入模式
    /// </summary>
    public class InputMode
    {
        /// <summary>
        /// 0 主输入，1 辅助输入
        /// </summary>
        public byte Mode;
    }

    /// <summary>
    /// 音频设置
    /// </summary>
    public class AudioSet
    {
        public InputMode InputMode = new InputMode();
    }

    /// <summary>
    /// 设备信息：在线状态、全部参数和预设
    /// </summary>
    public class DevMess : DevParams
    {
        /// <summary>
        /// Sizes all three preset arrays. Aarhive entries stay null until a slot is filled.
        /// </summary>
        public const int PresetCount = 21;

        /// <summary>
        /// Set and cleared by DataSend.
        /// </summary>
        public bool Online;
        public AudioSet Audio = new AudioSet();
        /// <summary>
        /// 按输入模式：[输入通道] 电平
        /// </summary>
        public Dictionary<string, ProDspVu>[] DspVuList = new Dictionary<string, ProDspVu>[2];
        public byte[] PresetFlag = new byte[PresetCount];
        public uint BootPreset;
        /// <summary>
        /// Copied into every frame header that FrameBuild builds.
        /// </summary>
        public byte PresetIndex;
        public DevArchive[] Aarhive = new DevArchive[PresetCount];
        public string[] ArchiveNames = new string[PresetCount];

        /// <summary>
        /// 由产品数据建立设备信息，参数取默认值
        /// </summary>
        /// <param name="inSet">InSet 行（chn, src）</param>
        /// <param name="outSet">OutSet 行（chn, src）</param>
        /// <param name="paramSet">ParamSet 行（module, chntype, parmname, defvalue）</param>
        public DevMess(DataTable inSet, DataTable outSet, DataTable paramSet)
        {
            // Returns the defvalue of the first matching ParamSet row; if no row matches, indexing
            // [0] throws.
            Func<string, string, string, string> def = (module, chntype, parm) =>
                paramSet.Select("module='" + module + "' and chntype='" + chntype + "' and parmname='" + parm + "'")[0]["defvalue"].ToString();
            // The Fc default is a comma-separated list. For example, "100,1000,10000" gives three
            // bands with Index 0, 1 and 2.
            string[] fcs = def("PEQ", "Out", "Fc").Split(',');
            // Each band copies these shared defaults and takes its own Fc from the list.
            Peq peq = new Peq { Type = byte.Parse(def("PEQ", "Out", "Type")), Gain = float.Parse(def("PEQ", "Out", "Gain")), Q = float.Parse(def("PEQ", "Out", "Q")), Bypass = byte.Parse(def("PEQ", "Out", "Bypass")) };
            Gain gain = new Gain { Value = float.Parse(def("Gain", "Out", "Value")), Mute = byte.Parse(def("Gain", "Out", "Mute")), Phase = byte.Parse(def("Gain", "Out", "Phase")) };
            Hlpf hpf = new Hlpf { Type = byte.Parse(def("HPF", "Out", "Type")), Fc = uint.Parse(def("HPF", "Out", "Fc")), Bypass = byte.Parse(def("HPF", "Out", "Bypass")) };
            Hlpf lpf = new Hlpf { Type = byte.Parse(def("LPF", "Out", "Type")), Fc = uint.Parse(def("LPF", "Out", "Fc")), Bypass = byte.Parse(def("LPF", "Out", "Bypass")) };
            Delay delay = new Delay { Time = float.Parse(def("Delay", "Out", "Time")) };
            foreach (DataRow o in outSet.Rows)
            {
                string chn = o["chn"].ToString();
                byte c = Number(chn);
                this.PeqList[chn] = fcs.Select((fc, i) => new ProPeq { Module = ProParam.PEQ, Channel = c, Index = (byte)i, Peq = new Peq { Type = peq.Type, Fc = uint.Parse(fc), Gain = peq.Gain, Q = peq.Q, Bypass = peq.Bypass } }).ToArray();
                // hpf, lpf, gain and delay are structs, so each channel's object gets its own
                // copy.
                this.HpfList[chn] = new ProHlpf { Module = ProParam.HPF, Channel = c, Hlpf = hpf };
                this.LpfList[chn] = new ProHlpf { Module = ProParam.LPF, Channel = c, Hlpf = lpf };
                this.GainList[chn] = new ProGain { Module = ProParam.GAIN, Channel = c, Gain = gain };
                this.DelayList[chn] = new ProDelay { Module = ProParam.DELAY, Channel = c, Delay = delay };
            }
            string[] mcu = { "Main", "Sub" };
            for (int i = 0; i < mcu.Length; i++)
            {
                // Main is channel 0 and Sub channel 1; Phase is left at 0.
                this.McuGainList[mcu[i]] = new ProGain { Module = ProParam.MCUGAIN, Channel = (byte)i, Gain = new Gain { Value = float.Parse(def("Gain", mcu[i], "Value")), Mute = byte.Parse(def("Gain", mcu[i], "Mute")) } };
            }
            for (int mode = 0; mode < 2; mode++)
            {
                this.IOMixerList[mode] = new Dictionary<string, ProIOMixer>();
                this.DspVuList[mode] = new Dictionary<string, ProDspVu>();
                // Mode 0 takes InSet rows with src 0 and mode 1 those with src 1, in xh order,
                // which is the order DspVuList entries are inserted.
                foreach (DataRow i in inSet.Select("src=" + mode, "xh"))
                {
                    string inChn = i["chn"].ToString();
                    // Every input level starts at -80 dB.
                    this.DspVuList[mode][inChn] = new ProDspVu { DspVu = new DspVu { Level = -80 } };
                    foreach (DataRow o in outSet.Rows)
                    {
                        // The default sources of an output share it equally, as Frm001a sets them.
                        string[] src = o["src"].ToString().Split(',');
                        // The pair is live when the input is listed in the output's src.
                        bool on = src.Contains(inChn);
                        // The key is "input-output", for example "In1-Out3".
                        this.IOMixerList[mode][inChn + "-" + o["chn"]] = new ProIOMixer
                        {
                            Module = ProParam.MIXER, Channel = Number(o["chn"].ToString()), Index = Number(inChn),
                            Mixer = new Mixer { Mute = on ? (byte)0 : (byte)1, Gain = on ? (float)Math.Round(20.0 * Math.Log10(1.0 / src.Length), 1) : 0f }
                        };
                    }
                }
            }
        }

        /// <summary>
        /// 通道号："Out3" 得 3，"In5" 得 5
        /// </summary>
        public static byte Number(string chn)
        {
            // TrimStart removes any leading characters from the set I, n, O, u, t, so "Out3"
            // becomes "3". byte.Parse throws on a remainder that is not a number from 0 to 255.
            return byte.Parse(chn.TrimStart('I', 'n', 'O', 'u', 't'));
        }
    }
}
