/*
 * Defines parameter values as structs and wraps each one in a ProParam subclass that adds a
 * module, channel and index address. The preset commands are separate plain classes. Because the
 * wrapped values are structs, Copy produces fully independent objects, which is what
 * DevParams.CopyTo depends on.
 */
using System;

namespace DevOperate
{
    #region 参数值
    /// <summary>
    /// 一段 PEQ
    /// </summary>
    public struct Peq : ICloneable
    {
        public byte Type;
        public uint Fc;
        public float Gain;
        public float Q;
        public byte Bypass;

        public object Clone()
        {
            // Returning this boxes a copy of the struct.
            return this;
        }
    }

    /// <summary>
    /// 高通或低通
    /// </summary>
    public struct Hlpf
    {
        public byte Type;
        public uint Fc;
        public byte Bypass;
    }

    /// <summary>
    /// 音量、静音、相位
    /// </summary>
    public struct Gain
    {
        public float Value;
        public byte Mute;
        public byte Phase;
    }

    /// <summary>
    /// 延时（毫秒）
    /// </summary>
    public struct Delay
    {
        public float Time;
    }

    /// <summary>
    /// 输入到输出的混音
    /// </summary>
    public struct Mixer
    {
        public byte Mute;
        public byte Phase;
        public float Gain;
    }

    /// <summary>
    /// 输入电平（dB）
    /// </summary>
    public struct DspVu
    {
        public float Level;
    }
    #endregion

    #region 参数对象
    /// <summary>
    /// 一个设备参数及其地址：模块、通道、序号
    /// </summary>
    public abstract class ProParam
    {
        /// <summary>
        /// Module codes written as the first address byte by FrameBuild.
        /// </summary>
        public const byte PEQ = 1, HPF = 2, LPF = 3, GAIN = 4, DELAY = 5, MIXER = 6, MCUGAIN = 7;

        public byte Module;
        public byte Channel;
        /// <summary>
        /// The PEQ band number or the mixer input number; 0 for the other modules.
        /// </summary>
        public byte Index;

        /// <summary>
        /// 复制参数（参数值都是结构，浅复制即深复制）
        /// </summary>
        public ProParam Copy()
        {
            // MemberwiseClone keeps the runtime subclass, and the value structs are copied with
            // it.
            return (ProParam)this.MemberwiseClone();
        }
    }

    public class ProPeq : ProParam
    {
        public Peq Peq;
    }

    public class ProHlpf : ProParam
    {
        public Hlpf Hlpf;
    }

    public class ProGain : ProParam
    {
        public Gain Gain;
    }

    public class ProDelay : ProParam
    {
        public Delay Delay;
    }

    public class ProIOMixer : ProParam
    {
        public Mixer Mixer;
    }

    /// <summary>
    /// Holds a level written by DataReceive; FrameBuild has no layout for it.
    /// </summary>
    public class ProDspVu : ProParam
    {
        public DspVu DspVu;
    }
    #endregion

    #region 预设
    /// <summary>
    /// 把当前参数存入预设
    /// </summary>
    public class ProPresetSave
    {
        public byte PresetNo;
        /// <summary>
        /// Written raw, so its length sets the frame's payload length.
        /// </summary>
        public byte[] PresetName;
    }

    /// <summary>
    /// 调用预设
    /// </summary>
    public class ProPresetLoad
    {
        /// <summary>
        /// Written as 4 bytes, while the PresetNo of save and delete is one byte.
        /// </summary>
        public uint LoadNo;
    }

    /// <summary>
    /// 删除预设
    /// </summary>
    public class ProPresetDelete
    {
        public byte PresetNo;
    }
    #endregion
}
