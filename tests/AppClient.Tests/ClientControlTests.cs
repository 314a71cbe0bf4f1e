/*
 * xUnit tests for client controls. They reach inner parts through Field by name and drive handlers
 * through Call, then count the events raised. They check that setting values from code raises
 * nothing, that typed or stepped values are clamped to their range, and that toggling buttons
 * change Selected before their Click handlers run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using Xunit;
using static AppClient.Tests.TestApp;

namespace AppClient.Tests
{
    public class ClientControlTests
    {
        /// <summary>
        /// A single left click at (2, 2), shared by the click tests.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);

        [Fact]
        public void SelectButtonTogglesBeforeClickAndIsSilentWhileDisabled()
        {
            SelectButton btn = new SelectButton();
            int clicks = 0;
            bool seen = false;
            // Records Selected as seen inside the handler, to prove the toggle happens before
            // Click.
            btn.Click += (s, e) => { clicks++; seen = btn.Selected; };
            Call(btn, "OnClick", Left);
            Assert.True(seen);
            // A right click neither toggles nor raises Click.
            Call(btn, "OnClick", new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
            btn.IsEnabled = false;
            Call(btn, "OnClick", Left);
            Assert.Equal(1, clicks);
            // Only the first left click counted: the right click and the disabled click left both
            // the count and Selected unchanged.
            Assert.True(btn.Selected);
            using (Form form = new Form())
            {
                SelectButton ok = new SelectButton { DialogResult = DialogResult.OK };
                form.Controls.Add(ok);
                Call(ok, "OnClick", Left);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void UpDownTextRaisesOnlyOnClampedUserEdits()
        {
            UpDownText u = new UpDownText { MinValue = -10, MaxValue = 10, Places = 1, Unit = "dB", ShowUpDown = true, ButtonIncrement = 2, Size = new Size(50, 20) };
            int changed = 0, clicks = 0;
            u.ValueChanged += (s, e) => changed++;
            u.UpDownClick += (s, e) => clicks++;
            TextBox box = Field<TextBox>(u, "_txt");
            // Set from code with Places 1. Losing focus must keep 0.04 unrounded and raise no
            // ValueChanged.
            u.Value = 0.04f;
            Call(box, "OnLostFocus", EventArgs.Empty);
            Assert.Equal(0.04f, u.Value);
            Assert.Equal(0, changed);
            // Typed text may carry the unit. 99 is clamped to MaxValue 10 and the text is
            // rewritten as F1 plus the unit, in the current culture's format.
            box.Text = "99dB";
            Call(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(10f, u.Value);
            Assert.Equal(10f.ToString("F1") + "dB", box.Text);
            Assert.Equal(1, changed);
            // The lower half of the button column steps down by ButtonIncrement.
            Call(u, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 45, 15, 0));
            Assert.Equal(8f, u.Value);
            Assert.Equal(1, clicks);
            u.Value = -9.5f;
            // The Down step from −9.5 is clamped to MinValue −10.
            Call(box, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.Equal(-10f, u.Value);
            // Enter, the button step and the Down key each raised ValueChanged once.
            Assert.Equal(3, changed);
        }

        [Fact]
        public void EqControlMapsFcOnALogScaleAndRaisesOnlyOnUserEdits()
        {
            EqControl eq = new EqControl();
            int changed = 0;
            eq.ValueChanged += (s, e) => changed++;
            // The three setters run from code and must raise nothing.
            eq.Gain = 3;
            eq.Fc = 1000;
            eq.Bypass = 1;
            eq.ValueType = EqControl.ChangeType.Fc;
            MyNewTrackBar bar = Field<MyNewTrackBar>(eq, "tBar");
            Assert.Equal(0, changed);
            Assert.Equal(30000, bar.Value);
            // The middle of the slider is the geometric mean of 20 and 20000 Hz.
            bar.Value = (bar.Minimum + bar.Maximum) / 2;
            // Calls the slider's Scroll handler as a user drag would, which is the first
            // ValueChanged.
            Call(eq, "tBar_Scroll", bar, EventArgs.Empty);
            Assert.Equal(632u, eq.Fc);
            Assert.Equal(1, changed);
            // The wheel steps the value itself.
            eq.ValueType = EqControl.ChangeType.Gain;
            // One wheel notch down (delta −120) lowers Gain from 3 to 2.8 and also counts as a
            // user edit.
            Call(eq, "tBar_MouseWheel", bar, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.Equal(2.8f, eq.Gain);
            // A typed Q is clamped to its range and moves the slider.
            eq.ValueType = EqControl.ChangeType.Q;
            TextBox box = Field<TextBox>(Field<UpDownText>(eq, "upDowTxt"), "_txt");
            box.Text = "50";
            Call(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            // 50 is above the Q range and is clamped to 20, which puts the slider at its Maximum.
            Assert.Equal(20f, eq.Q);
            Assert.Equal(bar.Maximum, bar.Value);
            Call(Field<SelectButton>(eq, "btn_Bypass"), "OnClick", Left);
            Assert.Equal(0, eq.Bypass);
            // The four user edits were the scroll, the wheel, the typed Q and the Bypass click,
            // which toggled Bypass from 1 to 0.
            Assert.Equal(4, changed);
        }

        [Fact]
        public void LevelBarUpKeyStepsFromTheZeroItShows()
        {
            LevelBar bar = new LevelBar();
            // 0x100 is WM_KEYDOWN. Up on a new bar is expected to step from 0 to 0.1.
            Call(bar, "ProcessCmdKey", Message.Create(IntPtr.Zero, 0x100, IntPtr.Zero, IntPtr.Zero), Keys.Up);
            Assert.Equal(0.1f, bar.Value);
        }

        [Fact]
        public void MixItemClickTogglesSelectedBeforeClick()
        {
            MixItem item = new MixItem();
            bool seen = false;
            item.Click += (s, e) => seen = item.Selected;
            Call(item, "OnClick", Left);
            // Each click flips Selected before Click runs: first true, then false.
            Assert.True(seen);
            Call(item, "OnClick", Left);
            Assert.False(seen);
        }
    }
}
