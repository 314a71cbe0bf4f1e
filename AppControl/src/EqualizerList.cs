/*
 * Draws a gain-versus-frequency chart and lets the mouse edit the main channel's bands and filters
 * on it. The Set methods store parameters in the main or per-channel arrays, copy main-channel
 * values onto any matching EqItem or HlpItem, and invalidate. OnPaint first calls LayoutItems to
 * place each item's rectangle from the stored data, then draws the grid, the curves (CurvePoints
 * samples GetResponse once per pixel column) and the items. A drag runs OnMouseDown (hit test,
 * sets _isDown and the selection), then OnMouseMove (pointer to frequency and gain, written back
 * through SetEq or SetHlp), then OnMouseUp. EqItems and HlpItems are filled by the caller; an item
 * is shown and hit-tested only when data exists at its index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// The EQ curve: the summed response of the main channel (MainPeqList bands plus the
    /// MainHLpList high/low pass) on a log frequency axis 20 Hz..20 kHz, one draggable point per
    /// band (EqItems), one draggable handle per filter (HlpItems, [0] high pass, [1] low pass),
    /// and the curves of other channels (PeqList/HLpList keyed by channel number).
    /// </summary>
    public class EqualizerList : PictureBox
    {
        #region Types
        /// <summary>
        /// 一个均衡段
        /// </summary>
        public struct Peq
        {
            /// <summary>类型（只用 0：峰值）</summary>
            public byte Type;
            /// <summary>中心频率 Hz</summary>
            public uint Fc;
            /// <summary>增益 dB</summary>
            public float Gain;
            /// <summary>Q 值</summary>
            public float Q;
            /// <summary>旁通：0 工作，1 旁通</summary>
            public byte Bypass;
        }

        /// <summary>
        /// 一个高通或低通
        /// </summary>
        public struct Hlp
        {
            /// <summary>类型码：高 4 位族（0 ButterWorth，1 Bessel，2 Linkwitz-Riley），低 4 位阶数 = 斜率/6</summary>
            public byte Type;
            /// <summary>截止频率 Hz</summary>
            public uint Fc;
            /// <summary>旁通：0 工作，1 旁通</summary>
            public byte Bypass;
        }

        /// <summary>
        /// 鼠标按住的对象
        /// </summary>
        public new enum Select { None, Eq, Hlp }

        /// <summary>
        /// 操作类型
        /// </summary>
        public enum OprateType { Peq }

        /// <summary>
        /// 界面风格
        /// </summary>
        public enum EqStyle { Normal }

        /// <summary>
        /// 点的形状
        /// </summary>
        public enum PointStyle { Circle }
        #endregion

        #region Declaration
        /// <summary>
        /// Axis bounds in Hz, three decades; FreqToX clamps into this range and OnMouseMove clamps
        /// dragged frequencies to it.
        /// </summary>
        private const double MinFc = 20, MaxFc = 20000;

        private Color _activeItemColor = Color.Yellow;
        private bool _allByPass = false;
        private bool _allVisible = true;
        private Color _brightLineColor = Color.Silver;
        private Font _btnTextFont = new Font("宋体", 8F);
        private Font _chnFont = new Font("宋体", 20F, FontStyle.Bold);
        private Color _chnFontColor = Color.White;
        /// <summary>
        /// Curve colour per other-channel number; a channel with no entry is drawn in gray.
        /// </summary>
        private Dictionary<int, Color> _colorList = new Dictionary<int, Color>();
        private int _currEqIndex = 0;
        private Color _darkLineColor = Color.Silver;
        private int _decCount = 12;
        private List<EqItem> _eqItems = new List<EqItem>();
        private Size _eqItemSize = new Size(8, 8);
        private OprateType _eqType = OprateType.Peq;
        private byte _fcPlaces = 0;
        private Color _fontColor = SystemColors.ControlText;
        private EqStyle _formStyle = EqStyle.Normal;
        private List<HlpItem> _hlpItems = new List<HlpItem>();
        private Size _hlpItemSize = new Size(10, 10);
        private bool _isDrawText = false;
        private Color _itemColor = Color.FromArgb(82, 128, 118);
        private bool _itemDiffColor = false;
        private Color _mainCurveColor = Color.Green;
        /// <summary>
        /// MaxGain/MinGain limit only the dragged band gain, while the tick values set the drawn
        /// axis span (36 dB by default); a summed curve beyond the axis is clipped in CurvePoints.
        /// </summary>
        private int _maxGain = 15, _minGain = -15, _maxTickGain = 18, _minTickGain = -18;
        private List<Color> _peqBtnColorList = new List<Color>();
        private PointStyle _pStyte = PointStyle.Circle;
        private int _selectedHlpIndex = 0;
        private Select _selectType = Select.None;
        private bool _showLockMenu = false, _showPhase = false;
        /// <summary>
        /// With the defaults and the ±18 dB axis, grid lines fall at -18, -15, …, 18, and every
        /// second one is labelled: -18, -12, -6, 0, 6, 12, 18.
        /// </summary>
        private int _steptGain = 3, _tickStept = 2;
        /// <summary>
        /// Pixel margins between the control edge and the plot area returned by Table; the left and
        /// bottom ones leave room for the tick labels.
        /// </summary>
        private float _tableLeft = 35, _tableTop = 8, _tableRight = 10, _tableBottom = 20;
        private Font _textFont = new Font("宋体", 8F);
        private Color _tickColor = Color.FromArgb(199, 210, 216);

        /// <summary>
        /// Starts empty and grows in SetEq; the filter array always has two slots, and their
        /// default all-zero entries add nothing in GetResponse because order and Fc are 0.
        /// </summary>
        private Peq[] _mainPeqList = new Peq[0];
        private Hlp[] _mainHLpList = new Hlp[2];
        /// <summary>
        /// Other channels' data, drawn but never dragged; SetOtherEq and SetOtherHlp only write
        /// into arrays that the caller has already added here.
        /// </summary>
        private Dictionary<int, Peq[]> _peqList = new Dictionary<int, Peq[]>();
        private Dictionary<int, Hlp[]> _hLpList = new Dictionary<int, Hlp[]>();
        // True from pressing a point or handle until the button is released.
        private bool _isDown = false;

        /// <summary>
        /// User painting with double buffering, since the whole chart is invalidated on every mouse
        /// move during a drag.
        /// </summary>
        public EqualizerList()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
        }
        #endregion

        #region Events
        /// <summary>拖动均衡点后（MainPeqList[CurrEqIndex] 已更新）</summary>
        public event EventHandler PeqMoved;
        /// <summary>拖动高低通手柄后（MainHLpList 已更新）</summary>
        public event EventHandler HlpMoved;
        /// <summary>按下均衡点（CurrEqIndex 已设置）</summary>
        public event EventHandler EqPressed;
        /// <summary>按下高低通手柄（SelectedHlpItem 已设置）</summary>
        public event EventHandler HLpPressed;
        /// <summary>松开高低通手柄</summary>
        public event EventHandler HlpMouseUp;
        /// <summary>松开均衡点</summary>
        public event EventHandler EqMouseUp;
        #endregion

        #region Properties
        /// <summary>
        /// 当前均衡点的颜色
        /// </summary>
        [Category("附加属性"), Description("当前均衡点的颜色")]
        public Color ActiveItemColor { get { return this._activeItemColor; } set { this._activeItemColor = value; this.Invalidate(); } }

        /// <summary>
        /// 全部均衡段旁通（只画高低通）
        /// </summary>
        [Category("附加属性"), Description("全部均衡段旁通（只画高低通）")]
        public bool AllByPass { get { return this._allByPass; } set { this._allByPass = value; this.Invalidate(); } }

        /// <summary>
        /// 是否显示点和手柄
        /// </summary>
        [Category("附加属性"), Description("是否显示点和手柄")]
        public bool AllVisible { get { return this._allVisible; } set { this._allVisible = value; this.Invalidate(); } }

        /// <summary>
        /// 十倍频线的颜色
        /// </summary>
        [Category("附加属性"), Description("十倍频线和 0 dB 线的颜色")]
        public Color BrightLineColor { get { return this._brightLineColor; } set { this._brightLineColor = value; this.Invalidate(); } }

        /// <summary>
        /// 点上文字的字体
        /// </summary>
        [Category("附加属性"), Description("点上文字的字体")]
        public Font BtnTextFont { get { return this._btnTextFont; } set { this._btnTextFont = value; this.Invalidate(); } }

        /// <summary>
        /// 通道文字的字体
        /// </summary>
        [Category("附加属性"), Description("通道文字的字体")]
        public Font ChnFont { get { return this._chnFont; } set { this._chnFont = value; this.Invalidate(); } }

        /// <summary>
        /// 通道文字的颜色
        /// </summary>
        [Category("附加属性"), Description("通道文字的颜色")]
        public Color ChnFontColor { get { return this._chnFontColor; } set { this._chnFontColor = value; this.Invalidate(); } }

        /// <summary>
        /// 各通道曲线的颜色（按通道号）
        /// </summary>
        [Category("附加属性"), Description("各通道曲线的颜色（按通道号）")]
        public Dictionary<int, Color> ColorList { get { return this._colorList; } set { this._colorList = value; this.Invalidate(); } }

        /// <summary>
        /// 当前均衡段
        /// </summary>
        [Category("附加属性"), Description("当前均衡段")]
        public int CurrEqIndex { get { return this._currEqIndex; } set { this._currEqIndex = value; this.Invalidate(); } }

        /// <summary>
        /// 其他频率线的颜色
        /// </summary>
        [Category("附加属性"), Description("其他频率线和增益线的颜色")]
        public Color DarkLineColor { get { return this._darkLineColor; } set { this._darkLineColor = value; this.Invalidate(); } }

        /// <summary>
        /// 增益刻度数
        /// </summary>
        [Category("附加属性"), Description("增益刻度数")]
        public int DecCount { get { return this._decCount; } set { this._decCount = value; } }

        /// <summary>
        /// 均衡点（按段号）
        /// </summary>
        [Category("附加属性"), Description("均衡点（按段号）")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<EqItem> EqItems { get { return this._eqItems; } }

        /// <summary>
        /// 均衡点大小
        /// </summary>
        [Category("附加属性"), Description("均衡点大小")]
        public Size EqItemSize { get { return this._eqItemSize; } set { this._eqItemSize = value; this.Invalidate(); } }

        /// <summary>
        /// 操作类型
        /// </summary>
        [Category("附加属性"), Description("操作类型")]
        public OprateType EqType { get { return this._eqType; } set { this._eqType = value; } }

        /// <summary>
        /// 频率小数位
        /// </summary>
        [Category("附加属性"), Description("频率小数位")]
        public byte FcPlaces { get { return this._fcPlaces; } set { this._fcPlaces = value; } }

        /// <summary>
        /// 点上文字的颜色
        /// </summary>
        [Category("附加属性"), Description("点上文字的颜色")]
        public Color FontColor { get { return this._fontColor; } set { this._fontColor = value; this.Invalidate(); } }

        /// <summary>
        /// 界面风格
        /// </summary>
        [Category("附加属性"), Description("界面风格")]
        public EqStyle FormStyle { get { return this._formStyle; } set { this._formStyle = value; } }

        /// <summary>
        /// 高低通手柄（[0] 高通，[1] 低通）
        /// </summary>
        [Category("附加属性"), Description("高低通手柄（[0] 高通，[1] 低通）")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<HlpItem> HlpItems { get { return this._hlpItems; } }

        /// <summary>
        /// 高低通手柄大小
        /// </summary>
        [Category("附加属性"), Description("高低通手柄大小")]
        public Size HlpItemSize { get { return this._hlpItemSize; } set { this._hlpItemSize = value; this.Invalidate(); } }

        /// <summary>
        /// 是否在点上画文字
        /// </summary>
        [Category("附加属性"), Description("是否在点旁画文字")]
        public bool IsDrawText { get { return this._isDrawText; } set { this._isDrawText = value; this.Invalidate(); } }

        /// <summary>
        /// 均衡点颜色
        /// </summary>
        [Category("附加属性"), Description("均衡点颜色")]
        public Color ItemColor { get { return this._itemColor; } set { this._itemColor = value; this.Invalidate(); } }

        /// <summary>
        /// 各点颜色不同
        /// </summary>
        [Category("附加属性"), Description("各点颜色不同")]
        public bool ItemDiffColor { get { return this._itemDiffColor; } set { this._itemDiffColor = value; } }

        /// <summary>
        /// 主通道曲线颜色
        /// </summary>
        [Category("附加属性"), Description("主通道曲线颜色")]
        public Color MainCurveColor { get { return this._mainCurveColor; } set { this._mainCurveColor = value; this.Invalidate(); } }

        /// <summary>
        /// 拖动时的最大增益
        /// </summary>
        [Category("附加属性"), Description("拖动时的最大增益")]
        public int MaxGain { get { return this._maxGain; } set { this._maxGain = value; } }

        /// <summary>
        /// 拖动时的最小增益
        /// </summary>
        [Category("附加属性"), Description("拖动时的最小增益")]
        public int MinGain { get { return this._minGain; } set { this._minGain = value; } }

        /// <summary>
        /// 增益轴上限
        /// </summary>
        [Category("附加属性"), Description("增益轴上限")]
        public int MaxTickGain { get { return this._maxTickGain; } set { this._maxTickGain = value; this.Invalidate(); } }

        /// <summary>
        /// 增益轴下限
        /// </summary>
        [Category("附加属性"), Description("增益轴下限")]
        public int MinTickGain { get { return this._minTickGain; } set { this._minTickGain = value; this.Invalidate(); } }

        /// <summary>
        /// 均衡按钮颜色
        /// </summary>
        [Category("附加属性"), Description("均衡按钮颜色")]
        public List<Color> PeqBtnColorList { get { return this._peqBtnColorList; } set { this._peqBtnColorList = value; } }

        /// <summary>
        /// 点的形状
        /// </summary>
        [Category("附加属性"), Description("点的形状")]
        public PointStyle PStyte { get { return this._pStyte; } set { this._pStyte = value; } }

        /// <summary>
        /// 当前高低通手柄序号
        /// </summary>
        [Category("附加属性"), Description("当前高低通手柄序号")]
        public int SelectedHlpIndex { get { return this._selectedHlpIndex; } set { this._selectedHlpIndex = value; this.Invalidate(); } }

        /// <summary>
        /// 当前高低通手柄
        /// </summary>
        [Browsable(false)]
        public HlpItem SelectedHlpItem { get { return this._hlpItems[this._selectedHlpIndex]; } }

        /// <summary>
        /// 选中的对象
        /// </summary>
        [Category("附加属性"), Description("选中的对象")]
        public Select SelectType { get { return this._selectType; } set { this._selectType = value; this.Invalidate(); } }

        /// <summary>
        /// 显示锁定菜单
        /// </summary>
        [Category("附加属性"), Description("显示锁定菜单")]
        public bool ShowLockMenu { get { return this._showLockMenu; } set { this._showLockMenu = value; } }

        /// <summary>
        /// 显示相位
        /// </summary>
        [Category("附加属性"), Description("显示相位")]
        public bool ShowPhase { get { return this._showPhase; } set { this._showPhase = value; } }

        /// <summary>
        /// 增益网格间隔 dB
        /// </summary>
        [Category("附加属性"), Description("增益网格间隔 dB")]
        public int SteptGain { get { return this._steptGain; } set { this._steptGain = value; this.Invalidate(); } }

        /// <summary>
        /// 每几条增益线标一个刻度
        /// </summary>
        [Category("附加属性"), Description("每几条增益线标一个刻度")]
        public int TickStept { get { return this._tickStept; } set { this._tickStept = value; this.Invalidate(); } }

        /// <summary>
        /// 图表左边距
        /// </summary>
        [Category("附加属性"), Description("图表左边距")]
        public float TableLeft { get { return this._tableLeft; } set { this._tableLeft = value; this.Invalidate(); } }

        /// <summary>
        /// 图表上边距
        /// </summary>
        [Category("附加属性"), Description("图表上边距")]
        public float TableTop { get { return this._tableTop; } set { this._tableTop = value; this.Invalidate(); } }

        /// <summary>
        /// 图表右边距
        /// </summary>
        [Category("附加属性"), Description("图表右边距")]
        public float TableRight { get { return this._tableRight; } set { this._tableRight = value; this.Invalidate(); } }

        /// <summary>
        /// 图表下边距
        /// </summary>
        [Category("附加属性"), Description("图表下边距")]
        public float TableBottom { get { return this._tableBottom; } set { this._tableBottom = value; this.Invalidate(); } }

        /// <summary>
        /// 刻度文字字体
        /// </summary>
        [Category("附加属性"), Description("刻度文字字体")]
        public Font TextFont { get { return this._textFont; } set { this._textFont = value; this.Invalidate(); } }

        /// <summary>
        /// 刻度文字颜色
        /// </summary>
        [Category("附加属性"), Description("刻度文字颜色")]
        public Color TickColor { get { return this._tickColor; } set { this._tickColor = value; this.Invalidate(); } }

        /// <summary>
        /// 通道文字
        /// </summary>
        [Browsable(true), Category("附加属性"), Description("通道文字")]
        public override string Text { get { return base.Text; } set { base.Text = value; this.Invalidate(); } }

        /// <summary>
        /// 主通道的均衡段（按段号，由 SetEq 填入）
        /// </summary>
        [Browsable(false)]
        public Peq[] MainPeqList { get { return this._mainPeqList; } }

        /// <summary>
        /// 主通道的高低通（[0] 高通，[1] 低通）
        /// </summary>
        [Browsable(false)]
        public Hlp[] MainHLpList { get { return this._mainHLpList; } }

        /// <summary>
        /// 其他通道的均衡段（按通道号）
        /// </summary>
        [Browsable(false)]
        public Dictionary<int, Peq[]> PeqList { get { return this._peqList; } }

        /// <summary>
        /// 其他通道的高低通（按通道号，[0] 高通，[1] 低通）
        /// </summary>
        [Browsable(false)]
        public Dictionary<int, Hlp[]> HLpList { get { return this._hLpList; } }
        #endregion

        #region Public
        /// <summary>
        /// 设置主通道的一个均衡段
        /// </summary>
        public void SetEq(int index, byte type, uint fc, float gain, float q, byte bypass)
        {
            // Grows the array so any index can be set; slots created in between are default Peq
            // values with zero gain, which GetResponse skips. Example: empty list, SetEq(3, …)
            // gives length 4 with slots 0..2 zeroed.
            if (index >= this._mainPeqList.Length)
                Array.Resize(ref this._mainPeqList, index + 1);
            this._mainPeqList[index] = new Peq { Type = type, Fc = fc, Gain = gain, Q = q, Bypass = bypass };
            // The data is stored even when no EqItem exists at this index; such a band shapes the
            // curve but has no point to drag.
            if (index < this._eqItems.Count)
            {
                EqItem item = this._eqItems[index];
                item.Type = type; item.Fc = fc; item.Gain = gain; item.Q = q; item.Bypass = bypass;
            }
            this.Invalidate();
        }

        /// <summary>
        /// 设置主通道一个均衡段的旁通
        /// </summary>
        public void SetEqBypass(int index, byte bypass)
        {
            // A band not yet stored starts from an all-zero Peq, so only the bypass is meaningful;
            // SetEq then grows the array.
            Peq p = index < this._mainPeqList.Length ? this._mainPeqList[index] : new Peq();
            this.SetEq(index, p.Type, p.Fc, p.Gain, p.Q, bypass);
        }

        /// <summary>
        /// 设置主通道的高通（"H"）或低通（其他）
        /// </summary>
        public void SetHlp(string horL, uint fc, byte type, byte bypass)
        {
            // Only the exact string "H" selects the high pass; anything else, including "h",
            // writes the low pass slot.
            int i = horL == "H" ? 0 : 1;
            this._mainHLpList[i] = new Hlp { Type = type, Fc = fc, Bypass = bypass };
            if (i < this._hlpItems.Count)
            {
                HlpItem item = this._hlpItems[i];
                // The item's slope is the order in the low nibble times 6, e.g. type 0x24 gives
                // order 4 and slope 24; the item's Fc is stored as a ushort.
                item.Fc = (ushort)fc; item.Type = type; item.Bypass = bypass; item.Slope = (byte)((type & 0x0F) * 6);
            }
            this.Invalidate();
        }

        /// <summary>
        /// 设置其他通道的一个均衡段（PeqList[chn] 须已加入）
        /// </summary>
        public void SetOtherEq(int chn, int index, byte type, uint fc, float gain, float q, byte bypass)
        {
            // Unlike SetEq there is no growth: a missing channel throws KeyNotFoundException and
            // an index past the array throws IndexOutOfRangeException.
            this._peqList[chn][index] = new Peq { Type = type, Fc = fc, Gain = gain, Q = q, Bypass = bypass };
            this.Invalidate();
        }

        /// <summary>
        /// 设置其他通道的高通（"H"）或低通（HLpList[chn] 须已加入）
        /// </summary>
        public void SetOtherHlp(int chn, string horL, uint fc, byte type, byte bypass)
        {
            // Same lookup as SetOtherEq, so a missing channel key throws; an array shorter than
            // two throws when the low pass is written.
            this._hLpList[chn][horL == "H" ? 0 : 1] = new Hlp { Type = type, Fc = fc, Bypass = bypass };
            this.Invalidate();
        }
        #endregion

        #region Response
        /// <summary>
        /// Response in dB at f of the given bands and filters (either may be null). Bypassed bands
        /// and filters add nothing; with allByPass the bands add nothing.
        /// </summary>
        private static double GetResponse(double f, Peq[] peqs, Hlp[] hlps, bool allByPass)
        {
            // Decibels add, so summing each stage's dB equals multiplying their magnitudes.
            double db = 0;
            if (peqs != null && !allByPass)
            {
                foreach (Peq p in peqs)
                {
                    // Skips bands that are bypassed or unusable; a zero-gain band would contribute
                    // 0 dB anyway.
                    if (p.Bypass != 0 || p.Gain == 0 || p.Q <= 0 || p.Fc == 0)
                        continue;
                    // Peaking filter: H(s) = (s² + s·A/Q + 1)/(s² + s/(A·Q) + 1), s = j·f/fc.
                    double a = Math.Pow(10, p.Gain / 40.0);
                    // Frequency normalised to the band centre, so the shape depends only on f/fc.
                    Complex s = new Complex(0, f / p.Fc);
                    Complex h = (s * s + s * (a / p.Q) + 1) / (s * s + s / (a * p.Q) + 1);
                    db += 20 * Math.Log10(h.Magnitude);
                }
            }
            if (hlps != null)
            {
                // Only slots 0 and 1 are read; slot 0 is treated as high pass and slot 1 as low
                // pass.
                for (int i = 0; i < hlps.Length && i < 2; i++)
                {
                    Hlp h = hlps[i];
                    // The order is the low nibble; order 0 or Fc 0 means no filter.
                    int n = h.Type & 0x0F;
                    if (h.Bypass != 0 || n == 0 || h.Fc == 0)
                        continue;
                    // [0] high pass: x = fc/f; [1] low pass: x = f/fc.
                    double x = i == 0 ? h.Fc / f : f / h.Fc;
                    // The high nibble picks the family; any value other than 1 or 2 falls through
                    // to Butterworth.
                    switch (h.Type >> 4)
                    {
                        case 1:
                            db += BesselDb(x, n);
                            break;
                        case 2:
                            // A Linkwitz-Riley of order n is a squared Butterworth of order n/2,
                            // about -6.02 dB at fc for type 0x24. The division is integer
                            // division, so an odd order rounds down.
                            db += 2 * ButterworthDb(x, n / 2);
                            break;
                        default:
                            db += ButterworthDb(x, n);
                            break;
                    }
                }
            }
            return db;
        }

        /// <summary>
        /// Butterworth of order n: |H|² = 1/(1 + x^(2n)), in dB.
        /// </summary>
        private static double ButterworthDb(double x, int n)
        {
            // At x = 1 this is -3.01 dB for any order; one octave out (x = 2) with n = 2 gives
            // -10·log10(17) ≈ -12.3 dB, and the fall approaches 6·n dB per octave.
            return -10 * Math.Log10(1 + Math.Pow(x, 2 * n));
        }

        /// <summary>
        /// Bessel of order n from the reverse Bessel polynomial: |H| = θn(0)/|θn(j·x)|, in dB.
        /// θn(s) = Σ a_k s^k, a_k = (2n-k)! / (2^(n-k) k! (n-k)!).
        /// </summary>
        private static double BesselDb(double x, int n)
        {
            // sk holds s^k as the loop runs, so each pass adds one polynomial term without a power
            // call.
            Complex s = new Complex(0, x), sum = Complex.Zero, sk = Complex.One;
            double a0 = 0;
            for (int k = 0; k <= n; k++)
            {
                // For n = 2 the coefficients are 3, 3, 1, i.e. s² + 3s + 3. At x = 1 the sum is 2
                // + 3j with magnitude √13 ≈ 3.61, so the result is 20·log10(3/3.61) ≈ -1.6 dB; at
                // x = 0 it is 0 dB.
                double a = Factorial(2 * n - k) / (Math.Pow(2, n - k) * Factorial(k) * Factorial(n - k));
                if (k == 0)
                    a0 = a;
                sum += a * sk;
                sk *= s;
            }
            return 20 * Math.Log10(a0 / sum.Magnitude);
        }

        /// <summary>
        /// Computed in double because the order can reach 15, giving (2n)! = 30! ≈ 2.65e32, which
        /// is far beyond any integer type.
        /// </summary>
        private static double Factorial(int n)
        {
            double r = 1;
            for (int i = 2; i <= n; i++)
                r *= i;
            return r;
        }
        #endregion

        #region Layout
        private RectangleF Table
        {
            // The plot area; it is empty or negative when the control is smaller than the margins,
            // and OnPaint then draws nothing.
            get { return RectangleF.FromLTRB(this._tableLeft, this._tableTop, this.Width - this._tableRight, this.Height - this._tableBottom); }
        }

        private float FreqToX(double f)
        {
            // Clamping keeps out-of-range values, such as 0 Hz, on the chart edges instead of
            // producing an infinite log.
            f = Math.Max(MinFc, Math.Min(MaxFc, f));
            RectangleF t = this.Table;
            // Fraction of the three decades, times the width. Example: width 600, 200 Hz gives
            // log10(10)/3 = 1/3, so Left + 200; 632 Hz lands near the middle.
            return t.Left + (float)(Math.Log10(f / MinFc) / Math.Log10(MaxFc / MinFc)) * t.Width;
        }

        private double XToFreq(float x)
        {
            RectangleF t = this.Table;
            // Exact inverse of FreqToX but without clamping; callers clamp the result where they
            // need to.
            return MinFc * Math.Pow(MaxFc / MinFc, (x - t.Left) / t.Width);
        }

        private float GainToY(double gain)
        {
            RectangleF t = this.Table;
            // Linear map with MaxTickGain at the top. Example: ±18 axis and height 360 put 0 dB at
            // Top + 180 and 6 dB at Top + 120.
            return t.Top + (float)((this._maxTickGain - gain) / (this._maxTickGain - this._minTickGain)) * t.Height;
        }

        private double YToGain(float y)
        {
            RectangleF t = this.Table;
            // Inverse of GainToY; positions above or below the plot give gains outside the axis,
            // which OnMouseMove clamps.
            return this._maxTickGain - (y - t.Top) / t.Height * (this._maxTickGain - this._minTickGain);
        }

        /// <summary>
        /// Recomputes the item rectangles from the current data: a band point at (Fc, Gain), a
        /// filter handle at (Fc, 0 dB). Items without data keep their rectangles.
        /// </summary>
        private void LayoutItems()
        {
            // Rectangles are rebuilt from the data on each paint and mouse-down, so positions set
            // on the items directly do not persist.
            for (int i = 0; i < this._eqItems.Count && i < this._mainPeqList.Length; i++)
            {
                PointF c = new PointF(this.FreqToX(this._mainPeqList[i].Fc), this.GainToY(this._mainPeqList[i].Gain));
                this._eqItems[i].Rectangle = new RectangleF(c.X - this._eqItemSize.Width / 2f, c.Y - this._eqItemSize.Height / 2f, this._eqItemSize.Width, this._eqItemSize.Height);
            }
            for (int i = 0; i < this._hlpItems.Count && i < 2; i++)
            {
                // Filter handles always sit on the 0 dB line at their cutoff, whatever the curve's
                // level there.
                PointF c = new PointF(this.FreqToX(this._mainHLpList[i].Fc), this.GainToY(0));
                this._hlpItems[i].Rectangle = new RectangleF(c.X - this._hlpItemSize.Width / 2f, c.Y - this._hlpItemSize.Height / 2f, this._hlpItemSize.Width, this._hlpItemSize.Height);
            }
        }

        private PointF[] CurvePoints(Peq[] peqs, Hlp[] hlps, bool allByPass)
        {
            RectangleF t = this.Table;
            // One sample per pixel column plus the right edge, and at least two, because DrawLines
            // needs two or more points.
            PointF[] pts = new PointF[Math.Max(2, (int)t.Width + 1)];
            for (int i = 0; i < pts.Length; i++)
            {
                float x = t.Left + i * t.Width / (pts.Length - 1);
                float y = this.GainToY(GetResponse(this.XToFreq(x), peqs, hlps, allByPass));
                // Clamping y to the plot keeps a curve that leaves the axis range drawn along the
                // top or bottom edge.
                pts[i] = new PointF(x, Math.Max(t.Top, Math.Min(t.Bottom, y)));
            }
            return pts;
        }
        #endregion

        #region Override
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            RectangleF t = this.Table;
            if (t.Width <= 0 || t.Height <= 0)
                return;
            // Items are positioned before drawing so their rectangles match the current size and
            // data.
            this.LayoutItems();
            using (Pen bright = new Pen(this._brightLineColor))
            using (Pen dark = new Pen(Color.FromArgb(90, this._darkLineColor)))
            using (SolidBrush tick = new SolidBrush(this._tickColor))
            {
                //增益网格
                for (int gain = this._minTickGain, n = 0; gain <= this._maxTickGain && this._steptGain > 0; gain += this._steptGain, n++)
                {
                    // The loop condition requires a positive step; a step of 0 or less draws no
                    // gain grid at all.
                    float y = this.GainToY(gain);
                    g.DrawLine(gain == 0 ? bright : dark, t.Left, y, t.Right, y);
                    if (this._tickStept > 0 && n % this._tickStept == 0)
                        g.DrawString(gain.ToString(), this._textFont, tick, 2, y - this._textFont.Height / 2f);
                }
                //频率网格：每十倍频 1..9，20/50/100/200/500... 标刻度
                for (double dec = 10; dec < MaxFc; dec *= 10)
                {
                    // Decades 10 to 10 000, giving lines from 20 Hz to 20 kHz; 10 Hz and values
                    // above 20 kHz are skipped.
                    for (int m = 1; m <= 9; m++)
                    {
                        double f = m * dec;
                        if (f < MinFc || f > MaxFc)
                            continue;
                        float x = this.FreqToX(f);
                        g.DrawLine(m == 1 ? bright : dark, x, t.Top, x, t.Bottom);
                        if (m == 1 || m == 2 || m == 5)
                        {
                            // Labels come out as 20, 50, 100, 200, 500, 1k, 2k, 5k, 10k, 20k.
                            string s = f >= 1000 ? (f / 1000) + "k" : f.ToString();
                            g.DrawString(s, this._textFont, tick, x - g.MeasureString(s, this._textFont).Width / 2, t.Bottom + 2);
                        }
                    }
                }
            }
            using (SmoothingModeGraphics sg = new SmoothingModeGraphics(g))
            {
                //其他通道曲线
                List<int> keys = new List<int>(this._peqList.Keys);
                foreach (int key in this._hLpList.Keys)
                    if (!keys.Contains(key))
                        keys.Add(key);
                foreach (int key in keys)
                {
                    Peq[] peqs; Hlp[] hlps; Color c;
                    this._peqList.TryGetValue(key, out peqs);
                    this._hLpList.TryGetValue(key, out hlps);
                    // Other channels ignore AllByPass. The main curve is drawn after them so it
                    // stays on top.
                    using (Pen pen = new Pen(this._colorList.TryGetValue(key, out c) ? c : Color.Gray))
                        g.DrawLines(pen, this.CurvePoints(peqs, hlps, false));
                }
                //主通道曲线
                using (Pen pen = new Pen(this._mainCurveColor, 2))
                    g.DrawLines(pen, this.CurvePoints(this._mainPeqList, this._mainHLpList, this._allByPass));
                //通道文字
                using (SolidBrush b = new SolidBrush(this._chnFontColor))
                    g.DrawString(this.Text, this._chnFont, b, t.Left + 4, t.Top);
                // When hidden, only the grid, curves and channel text are drawn; OnMouseDown also
                // ignores clicks then.
                if (!this._allVisible)
                    return;
                //高低通手柄
                for (int i = 0; i < this._hlpItems.Count && i < 2; i++)
                {
                    HlpItem item = this._hlpItems[i];
                    if (!item.Visible)
                        continue;
                    // The handle is highlighted only while a filter is the selection, but the
                    // current band point is highlighted whatever the selection type.
                    bool active = this._selectType == Select.Hlp && i == this._selectedHlpIndex;
                    using (SolidBrush b = new SolidBrush(active ? this._activeItemColor : item.BackColor))
                        g.FillRectangle(b, item.Rectangle);
                }
                //均衡点：旁通的只画轮廓
                for (int i = 0; i < this._eqItems.Count && i < this._mainPeqList.Length; i++)
                {
                    EqItem item = this._eqItems[i];
                    Color c = i == this._currEqIndex ? this._activeItemColor : this._itemColor;
                    // An outline marks a band that is bypassed on its own or through AllByPass.
                    if (this._mainPeqList[i].Bypass != 0 || this._allByPass)
                        using (Pen p = new Pen(c))
                            g.DrawEllipse(p, item.Rectangle);
                    else
                        using (SolidBrush b = new SolidBrush(c))
                            g.FillEllipse(b, item.Rectangle);
                    if (this._isDrawText)
                        using (SolidBrush b = new SolidBrush(this._fontColor))
                            g.DrawString(item.Text, this._btnTextFont, b, item.Rectangle.Right, item.Rectangle.Top - this._btnTextFont.Height);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a drag, and nothing can be picked while the items are
            // hidden.
            if (e.Button != MouseButtons.Left || !this._allVisible)
                return;
            // Refreshes the rectangles in case data or size changed since the last paint.
            this.LayoutItems();
            // Band points are tested first, then the filter handles; a few pixels of slack.
            for (int i = 0; i < this._eqItems.Count && i < this._mainPeqList.Length; i++)
            {
                // Band points are tested first, so a point overlapping a handle wins. Inflating by
                // 2 turns the 8×8 default into a 12×12 target.
                RectangleF r = this._eqItems[i].Rectangle;
                r.Inflate(2, 2);
                if (!r.Contains(e.Location))
                    continue;
                this._isDown = true;
                // These property setters invalidate, so the new selection is repainted before the
                // event handlers run.
                this.CurrEqIndex = i;
                this.SelectType = Select.Eq;
                if (this.EqPressed != null)
                    this.EqPressed(this, EventArgs.Empty);
                return;
            }
            for (int i = 0; i < this._hlpItems.Count && i < 2; i++)
            {
                RectangleF r = this._hlpItems[i].Rectangle;
                r.Inflate(2, 2);
                // Hidden handles cannot be grabbed; band points have no such check.
                if (!this._hlpItems[i].Visible || !r.Contains(e.Location))
                    continue;
                this._isDown = true;
                this.SelectedHlpIndex = i;
                this.SelectType = Select.Hlp;
                if (this.HLpPressed != null)
                    this.HLpPressed(this, EventArgs.Empty);
                return;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!this._isDown)
                return;
            // The frequency is clamped and rounded to whole Hz, so a drag past the right edge
            // stops at 20 000.
            uint fc = (uint)Math.Round(Math.Max(MinFc, Math.Min(MaxFc, this.XToFreq(e.X))));
            if (this._selectType == Select.Eq)
            {
                Peq p = this._mainPeqList[this._currEqIndex];
                // The gain is clamped to MinGain..MaxGain and rounded to 0.1 dB; type, Q and
                // bypass are kept.
                float gain = (float)Math.Round(Math.Max(this._minGain, Math.Min(this._maxGain, this.YToGain(e.Y))), 1);
                // Writing through SetEq keeps the EqItem in step and repaints, so PeqMoved
                // handlers already see the new values.
                this.SetEq(this._currEqIndex, p.Type, fc, gain, p.Q, p.Bypass);
                if (this.PeqMoved != null)
                    this.PeqMoved(this, EventArgs.Empty);
            }
            else if (this._selectType == Select.Hlp)
            {
                // Only the cutoff changes; slot 0 is mapped back to "H" and slot 1 to "L" for
                // SetHlp.
                Hlp h = this._mainHLpList[this._selectedHlpIndex];
                this.SetHlp(this._selectedHlpIndex == 0 ? "H" : "L", fc, h.Type, h.Bypass);
                if (this.HlpMoved != null)
                    this.HlpMoved(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!this._isDown)
                return;
            // Cleared before the event is raised, so handlers see the drag as finished; SelectType
            // is left set, so the item stays highlighted.
            this._isDown = false;
            if (this._selectType == Select.Eq && this.EqMouseUp != null)
                this.EqMouseUp(this, EventArgs.Empty);
            else if (this._selectType == Select.Hlp && this.HlpMouseUp != null)
                this.HlpMouseUp(this, EventArgs.Empty);
        }
        #endregion
    }
}
