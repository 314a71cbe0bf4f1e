/*
 * Shows one channel row as a PictureBox holding four SelectButtons (input, output, channel and
 * link) and keeps their highlights in step with two flags, Activity and Link. Clicking the input,
 * output or channel button sets Activity; the input and output clicks then raise InputClick or
 * OutputClick with this control as sender. Presses on every child except the link button are
 * forwarded as this control's own MouseDown, so a parent can treat a press anywhere on the row as
 * a press on the row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppClient
{
    public partial class ChControl : PictureBox
    {
        /// <summary>
        /// Together with _link this decides the channel and link highlights: either flag being true
        /// keeps both buttons selected.
        /// </summary>
        private bool _activity = false;

        // 输入线路列表
        private List<string> _inputList = new List<string>();

        // 关联状态
        private bool _link = false;

        /// <summary>
        /// _siteY, _sideX and _speaker only hold values for the matching public properties; nothing
        /// in this class reads them.
        /// </summary>
        private byte _siteY;

        private byte _sideX;

        private byte _speaker;

        public ChControl()
        {
            this.InitializeComponent();

            this.btn_InText.Click +=new EventHandler(this.btn_InText_Click);
            this.btn_OutText.Click += new EventHandler(this.btn_OutText_Click);
            this.btn_Link.Click += new EventHandler(this.btn_Link_Click);

            // The link button is skipped by its Name, so renaming it would start forwarding its
            // presses too.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Name == "btn_Link") continue;
                ctrl.MouseDown += new MouseEventHandler(c_MouseDown);
            }
        }

        public byte SiteY { get => _siteY;
            set => _siteY = value;
        }

        public byte SideX { get => _sideX;
            set => _sideX = value;
        }

        public byte Speaker { get => _speaker;
            set => _speaker = value;
        }

        public string ChnText
        {
            get { return this.btn_ChnText.Text; }
            set { this.btn_ChnText.Text = value; }
        }

        public string OutText
        {
            get { return this.btn_OutText.Text; }
            set { this.btn_OutText.Text = value; }
        }

        public string InText
        {
            get { return this.btn_InText.Text; }
            set { this.btn_InText.Text = value; }
        }

        /// <summary>
        /// The setter keeps the caller's list itself, so later changes to that list show through
        /// InputList.
        /// </summary>
        public List<string> InputList
        {
            get { return this._inputList; }
            set { this._inputList = value; }
        }

        public bool Link
        {
            get
            {
                return this._link;
            }
            set
            {
                this._link = value;
                // With _activity true both buttons stay selected even when Link is set false.
                this.btn_Link.Selected = _activity ? _activity: _link;
                this.btn_ChnText.Selected = _activity ? _activity : _link;
            }
        }

        /// <summary>
        /// 活动控件状态 
        /// </summary>
        [Category("附加属性"), Description("指示控件是否当前的活动控件"), DefaultValue(false)]
        public bool Activity
        {
            get
            {
                return this._activity;
            }
            set
            {
                this._activity = value;
                // A disabled input button has its highlight forced off instead of following
                // Activity.
                if (this.btn_InText.IsEnabled)
                {
                    this.btn_InText.Selected = this._activity;
                }
                else
                {
                    this.btn_InText.Selected = false;
                    this.btn_InText.IsEnabled = false;
                }
                this.btn_OutText.Selected = this._activity;
                this.btn_ChnText.Selected = this._link ? this._link : this._activity;
                this.btn_Link.Selected = this._activity ? this._activity : this._link;
            }
        }

        public bool InEnable
        {
            get { return this.btn_InText.IsEnabled; }
            set { this.btn_InText.IsEnabled = value; }
        }

        /// <summary>
        /// 单击输入按钮时触发
        /// </summary>
        [Category("附加属性"), Description("单击输入按钮时触发")]
        public event EventHandler InputClick;

        private void btn_InText_Click(object sender, EventArgs e)
        {
            // If the input button is disabled, the Activity setter clears this selection again; it
            // also updates the other three highlights before InputClick is raised.
            this.btn_InText.Selected = true;
            this.Activity = true;
            if (this.InputClick != null)
            {
                InputClick(this, e);
            }
        }

        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        
        /// <summary>
        /// 单击输出按钮时触发
        /// </summary>
        [Category("附加属性"), Description("单击输出按钮时触发")]
        public event EventHandler OutputClick;

        private void btn_OutText_Click(object sender, EventArgs e)
        {
            // Activity already selects the output button, so the next line repeats that state.
            this.Activity = true;
            this.btn_OutText.Selected = true;
            if (this.OutputClick != null)
            {
                this.OutputClick(this, e);
            }
        }

        /// <summary>
        /// 单击关联按钮时触发
        /// </summary>
        [Category("附加属性"), Description("单击输出按钮时触发")]
        public event EventHandler LinkClick;

        private void btn_Link_Click(object sender, EventArgs e)
        {
            // Resets the highlight to the stored link state; the click does not change _link.
            this.btn_Link.Selected = this._link;
        }

        private void btn_ChnText_Click(object sender, EventArgs e)
        {
            // Clicking the channel label only makes the row active and raises no event of its own.
            this.Activity = true;
        }
    }
}
