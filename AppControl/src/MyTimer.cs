/*
 * System.Timers.Timer that also carries a channel name, an EQ band index, a filter type and a free
 * object, so an Elapsed handler can read from its sender what the timer was started for. The
 * properties only store values; nothing here reads them when the timer fires.
 */
using System;
using System.ComponentModel;

namespace AppControl
{
    #region MyTimer
    /// <summary>
    /// 带附加数据的定时器：页面在其中记下到时要发送的通道、EQ 段或滤波器
    /// </summary>
    public class MyTimer : System.Timers.Timer
    {
        #region Fields
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject is
        /// set, so handlers that read these values must marshal any control access.
        /// </summary>
        private string _channel;
        private int _eqIndex;
        private string _hlpfType;
        private object _tag;
        #endregion Fields

        #region Properties
        /// <summary>
        /// 通道
        /// </summary>
        [Category("附加属性"), Description("通道"), DefaultValue(null)]
        public string Channel
        {
            get { return this._channel; }
            set { this._channel = value; }
        }

        /// <summary>
        /// EQ 段序号
        /// </summary>
        [Category("附加属性"), Description("EQ段序号"), DefaultValue(0)]
        public int EqIndex
        {
            get { return this._eqIndex; }
            set { this._eqIndex = value; }
        }

        /// <summary>
        /// 滤波器类型（"H" 高通，"L" 低通）
        /// </summary>
        [Category("附加属性"), Description("滤波器类型")]
        public string HlpfType
        {
            get { return this._hlpfType; }
            set { this._hlpfType = value; }
        }

        /// <summary>
        /// 附加数据
        /// </summary>
        [Category("附加属性"), Description("附加数据"), DefaultValue(null)]
        public object Tag
        {
            get { return this._tag; }
            set { this._tag = value; }
        }
        #endregion Properties
    }
    #endregion MyTimer
}
