/*
 * Shows a panel of LevelBar faders and keeps them in step with the current device's DevMess,
 * sending every change through FrameBuild. A fader's Name is its key: names found in GainList are
 * sent with frame type 5, and all others are looked up in McuGainList and sent with type 26. While
 * a fader is dragged, the model is updated at once but the frame goes out through tm_Send;
 * mouse-up and mute clicks first flush any pending timed send, then send directly. Output faders
 * can be linked through _linkList, so that value offsets and mute states spread to every other
 * linked fader. RefreshForm loads values back from the model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppHelper;
using AppControl;
using DevOperate;
namespace AppClient
{
    public partial class Frm004 : BaseForm, IForm, IColorForm, ILangForm
    {
        /// <summary>
        /// Names of the output faders whose link toggle is on. level_LinkClick keeps each name in
        /// the list at most once, and the value, mute and timed-send handlers walk it to reach the
        /// other linked faders.
        /// </summary>
        private List<string> _linkList = new List<string>();

        /// <summary>
        /// Name of the output fader that is currently active. level_MouseDown compares against it
        /// so that pressing the already-selected fader does nothing.
        /// </summary>
        private string _chn ="Out0";
        private string _curChn;
        public string Chn
        {
            get { return _curChn; }
            set { _curChn = value; }
        }
        /// <summary>
        /// Every LevelBar in pnl gets the value, mouse-up and mute handlers. Main and Sub skip the
        /// selection, click and link handlers, so they are never made active or added to _linkList.
        /// </summary>
        public Frm004()
        {
            InitializeComponent();
            Main.TextEnable = false;
            Sub.TextEnable = false;            
            foreach (Control c in pnl.Controls)
            {

                if (c is LevelBar)
                {
                    LevelBar l = c as LevelBar;
                    l.ValueChanged += new EventHandler(level_ValueChanged);
                    l.BarMouseUp += new MouseEventHandler(level_BarMouseUp);
                    l.MuteButtonClick += new EventHandler(level_MuteButtonClick);
                    if (l.Name == "Main"  || l.Name == "Sub")
                    {
                        continue;
                    }
                    l.MouseDown += new MouseEventHandler(level_MouseDown);
                    l.Click += new EventHandler(level_Click);
                    l.LinkClick += new EventHandler(level_LinkClick);
                }
            }
            tm_Send.Elapsed += new System.Timers.ElapsedEventHandler(tm_Send_Elapsed);
        }
       

        public void InitilFrom()
        {
            // Resets the selection to Out0 and marks only that output fader active, as pressing it does.
            level_MouseDown(Out0, null);
            _chn = "Out0";
        }
        /// <summary>
        /// Loads each fader's value and mute state from GainList when its name is there, and from
        /// McuGainList otherwise.
        /// </summary>
        public void RefreshForm()
        {
            DevMess dMess = CSysMess.CurDevRow["mess"] as DevMess;
            foreach (Control c in pnl.Controls)
            {
                if (c is LevelBar)
                {
                    LevelBar l = c as LevelBar;
                    if (!dMess.GainList.ContainsKey(l.Name))
                    {
                        l.Value = dMess.McuGainList[l.Name].Gain.Value;
                        l.MuteValue = dMess.McuGainList[l.Name].Gain.Mute;
                    }
                    else
                    {
                        l.Value = dMess.GainList[l.Name].Gain.Value;
                        l.MuteValue = dMess.GainList[l.Name].Gain.Mute;
                    }
                }
            }
        }
        /// <summary>
        /// Updates the model for the moved fader and moves each linked fader by the same offset,
        /// clamped to that fader's own range. For example, if Out0 goes from -20 to -15, the offset
        /// is +5; a linked Out1 at -3 with MaxValue 0 would reach 2, so it is clamped to 0 and 0 is
        /// stored.
        /// </summary>
        private void level_ValueChanged(object sender, EventArgs e)
        {
            LevelBar lvb = sender as LevelBar;
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            if (devMess.GainList.ContainsKey(lvb.Name))
            {
                // The offset must be taken before the next line overwrites the stored value, or it
                // would always come out as zero.
                float fOffset = lvb.Value - devMess.GainList[lvb.Name].Gain.Value;
                devMess.GainList[lvb.Name].Gain.Value = lvb.Value;
                if (_linkList.Contains(lvb.Name))
                {
                    foreach (string s in _linkList)
                    {
                        if (s == lvb.Name)
                        {
                            continue;
                        }
                        // Linked names are looked up through pnl.Controls by their control Name
                        // key.
                        LevelBar lbTmp = pnl.Controls[s] as LevelBar;
                        if (lbTmp.Value + fOffset > lbTmp.MaxValue)
                        {
                            lbTmp.Value = lbTmp.MaxValue;
                        }
                        else if (lbTmp.Value + fOffset < lbTmp.MinValue)
                        {
                            lbTmp.Value = lbTmp.MinValue;
                        }
                        else
                        {
                            lbTmp.Value += fOffset;
                        }
                        // The model receives the clamped value actually shown on the fader, not
                        // the raw sum.
                        devMess.GainList[s].Gain.Value = lbTmp.Value;
                    }
                }
            }
            else
            {
                devMess.McuGainList[lvb.Name].Gain.Value = lvb.Value;
            }
            // Throttles sends during a drag: tm_Send has a 200 ms interval and a
            // SynchronizingObject of this form, so Elapsed runs on the UI thread. Enabling an
            // already running timer does not restart it. A send still pending for another fader
            // goes out first, as Channel then names this fader.
            if (tm_Send.Enabled && tm_Send.Channel != lvb.Name) tm_Send_Elapsed(tm_Send, null);
            tm_Send.Channel = lvb.Name;
            tm_Send.Enabled = true;
        }
        /// <summary>
        /// Sends the released fader's final value with no delay. Linked faders are not resent here;
        /// their values went out with the timed send flushed above.
        /// </summary>
        private void level_BarMouseUp(object sender, MouseEventArgs e)
        {
            // Sends any pending timed send, with its linked faders, before sending the released
            // fader's final value at once.
            if (tm_Send.Enabled) tm_Send_Elapsed(tm_Send, null);
            LevelBar lvb = sender as LevelBar;
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            if (devMess.GainList.ContainsKey(lvb.Name))
            {
                devMess.GainList[lvb.Name].Gain.Value = lvb.Value;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.GainList[lvb.Name], 5, false);
            }
            else
            {
                devMess.McuGainList[lvb.Name].Gain.Value = lvb.Value;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.McuGainList[lvb.Name], 26, false);
            }
        }
        private void level_MuteButtonClick(object sender, EventArgs e)
        {
            // Sends a pending value change first, so it is not lost and does not follow the mute
            // frames.
            if (tm_Send.Enabled) tm_Send_Elapsed(tm_Send, null);
            LevelBar lvb = sender as LevelBar;
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            // For a GainList fader, the mute is sent first for that fader, then for each other
            // linked fader, one frame apiece. Each linked fader's displayed MuteValue is updated
            // to match.
            if (devMess.GainList.ContainsKey(lvb.Name))
            {
                devMess.GainList[lvb.Name].Gain.Mute = lvb.MuteValue;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.GainList[lvb.Name], 5, false);
                if (_linkList.Contains(lvb.Name))
                {
                    foreach (string s in _linkList)
                    {
                        if (s == lvb.Name)
                        {
                            continue;
                        }
                        LevelBar lbTmp = pnl.Controls[s] as LevelBar;
                        lbTmp.MuteValue = lvb.MuteValue;
                        devMess.GainList[s].Gain.Mute = lvb.MuteValue;
                        FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.GainList[s], 5, false);
                    }
                }
            }
            else
            {
                devMess.McuGainList[lvb.Name].Gain.Mute = lvb.MuteValue;
               FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.McuGainList[lvb.Name], 26, false);
            }
        }
        /// <summary>
        /// Marks only the pressed output fader as active. The Main and Sub check inside the loop
        /// leaves their Activity untouched.
        /// </summary>
        private void level_MouseDown(object sender, MouseEventArgs e)
        {

            LevelBar lvb = sender as LevelBar;
            if (lvb.Name == _chn)
                return;
            _chn = lvb.Name;
            foreach (Control c in pnl.Controls)
            {

                if (c is LevelBar)
                {
                    if (c.Name == "Main" || c.Name == "Sub")
                    {
                        continue;
                    }
                    LevelBar l = c as LevelBar;
                    l.Activity = l.Name == _chn ? true : false;
                }
            }
        }
        /// <summary>
        /// Sends the stored value of tm_Send.Channel and, if it is linked, of every other linked
        /// fader. It then stops the timer, so the next value change starts a fresh 200 ms wait.
        /// Other handlers call it directly with null arguments to flush a pending send.
        /// </summary>
        private void tm_Send_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            if (devMess.GainList.ContainsKey(tm_Send.Channel))
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.GainList[tm_Send.Channel], 5, false);
                if (_linkList.Contains(tm_Send.Channel))
                {
                    foreach (string s in _linkList)
                    {
                        if (s == tm_Send.Channel)
                        {
                            continue;
                        }
                        FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.GainList[s], 5, false);
                    }
                }
            }
            else
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.McuGainList[tm_Send.Channel], 26, false);
            }
            tm_Send.Enabled = false;
        }
        
        /// <summary>
        /// Recolours every LevelBar in the panel, Main and Sub included.
        /// </summary>
        public void SetColor(Color c)
        {
            foreach (Control ctrl in pnl.Controls)
            {
                if (ctrl is LevelBar)
                {
                    LevelBar l = ctrl as LevelBar;
                    l.TrackBarColor = c;
                }
            }
        }
     
        /// <summary>
        /// Clicking Sub or Main clears its Activity, so neither is ever shown as the active fader.
        /// </summary>
        private void Sub_Click(object sender, EventArgs e)
        {
            Sub.Activity = false;
        }

        private void Main_Click(object sender, EventArgs e)
        {
            Main.Activity = false;
        }

        /// <summary>
        /// Marks a clicked output fader active. Clearing the other faders and updating _chn is left
        /// to level_MouseDown.
        /// </summary>
        private void level_Click(object sender, EventArgs e)
        {
            LevelBar lb = sender as LevelBar;
            if (lb.Name == "Main" || lb.Name == "Sub")
            {
                lb.Activity = false;
            }
            else {
                lb.Activity = true; }
        }

        /// <summary>
        /// Brings _linkList in line with the fader's Linked flag after its link toggle is clicked.
        /// The Contains checks stop duplicate adds and removal of absent names.
        /// </summary>
        private void level_LinkClick(object sender, EventArgs e)
        {
            LevelBar lvb = sender as LevelBar;
            if (lvb.Linked)
            {
                if (!_linkList.Contains(lvb.Name))
                    _linkList.Add(lvb.Name);
            }
            else
            {
                if (_linkList.Contains(lvb.Name))
                    _linkList.Remove(lvb.Name);
            }
        }
        /// <summary>
        /// Only the Main and Sub titles are translated; the output faders keep their designer
        /// labels.
        /// </summary>
        public void SetLanguage()
        {
            Main.Text = AppCommon.GetText("C0071");
            Sub.Text =  AppCommon.GetText("C0072");
        }

     
        /// <summary>
        /// Adds the Win32 extended style WS_EX_COMPOSITED (0x02000000), so the window and its child
        /// controls are painted double-buffered. This cuts flicker while the transparent faders
        /// redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
