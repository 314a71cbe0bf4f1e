/*
 * xUnit tests for AppControl controls. They pass handler names such as OnPaint, OnMouseDown and
 * OnClick with hand-built event arguments to the Call helper, then check the resulting state, the
 * events raised, the painted pixels and the designer serialization. The controls are created
 * without a shown window, and the painted ones are rendered onto bitmaps.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppControl;
using Xunit;
using static AppClient.Tests.TestApp;

namespace AppClient.Tests
{
    public class AppControlTests
    {
        /// <summary>
        /// Renders the meter onto a bitmap of its own size and returns the pixel at the horizontal
        /// centre and the given y. Color is a value, so it stays usable after the bitmap is
        /// disposed.
        /// </summary>
        static Color Paint(MyInputLevel level, int y)
        {
            using (Bitmap bmp = new Bitmap(level.Width, level.Height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Call(level, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, level.Width, level.Height)));
                return bmp.GetPixel(level.Width / 2, y);
            }
        }

        [Fact]
        public void InputLevelFillsGreenThenYellowThenRedFromTheTop()
        {
            // 120 px in 12 cells of 10 px over -80..0 dB: the top two cells are red, the next two yellow.
            MyInputLevel level = new MyInputLevel { Width = 10, Height = 120, MinValue = -80, MaxValue = 0, StepCount = 12 };
            // Over 80 dB, −60 is 20 dB above the minimum, a quarter of the height, so only about
            // the bottom 30 px (three cells) are filled. That reaches y 115 but not y 35.
            level.Value = -60;
            // The lower cells are expected in this green.
            Assert.Equal(Color.FromArgb(65, 222, 48).ToArgb(), Paint(level, 115).ToArgb());
            Assert.NotEqual(Color.Yellow.ToArgb(), Paint(level, 35).ToArgb());
            // −10 is 70 of the 80 dB, about 105 px, so the fill reaches y 35 in the yellow band
            // but not y 5 in the top cell.
            level.Value = -10;
            Assert.Equal(Color.Yellow.ToArgb(), Paint(level, 35).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), Paint(level, 5).ToArgb());
            // Only the full value lights the top cell red.
            level.Value = 0;
            Assert.Equal(Color.Red.ToArgb(), Paint(level, 5).ToArgb());
            // Below the minimum nothing is filled.
            level.Value = -90;
            Assert.NotEqual(Color.FromArgb(65, 222, 48).ToArgb(), Paint(level, 115).ToArgb());
            // A range of one sign scales by its span: 70 of 10..130 fills the lower half.
            MyInputLevel positive = new MyInputLevel { Width = 10, Height = 120, MinValue = 10, MaxValue = 130, Value = 70 };
            Assert.Equal(Color.FromArgb(65, 222, 48).ToArgb(), Paint(positive, 65).ToArgb());
            // The designer keeps a StepCount other than the 12 a new meter has.
            level.StepCount = 10;
            // ShouldSerializeValue true means the designer writes the changed StepCount into
            // generated code.
            Assert.True(TypeDescriptor.GetProperties(level)["StepCount"].ShouldSerializeValue(level));
        }

        [Fact]
        public void LightButtonIsPressedOnlyByASingleLeftClickAndReleasedToHoverOrNormal()
        {
            MyLightButton button = new MyLightButton { Size = new Size(40, 20) };
            PropertyInfo state = typeof(MyLightButton).GetProperty("ControlState", BindingFlags.Instance | BindingFlags.NonPublic);
            // A press reporting two clicks is a double click and must leave the button Normal.
            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Equal(ControlState.Normal, state.GetValue(button));
            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(ControlState.Pressed, state.GetValue(button));
            Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // Releasing inside the 40 × 20 button at (5, 5) goes to Hover.
            Assert.Equal(ControlState.Hover, state.GetValue(button));
            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // Releasing at x 100, outside the 40 px width, goes back to Normal.
            Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 100, 5, 0));
            Assert.Equal(ControlState.Normal, state.GetValue(button));
            // Left-aligned text in left-to-right layout is drawn on the left.
            button.Size = new Size(200, 20);
            button.Text = "IIII";
            button.TextAlign = ContentAlignment.MiddleLeft;
            button.ForeColor = Color.Red;
            using (Bitmap bmp = new Bitmap(200, 20))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Call(button, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 200, 20)));
                // Collects the x of every strongly red pixel. The loose thresholds accept
                // antialiased text edges, and all of them must lie in the left quarter of the 200
                // px button.
                int[] red = Enumerable.Range(0, 200 * 20).Where(i => { Color c = bmp.GetPixel(i % 200, i / 200); return c.R > 150 && c.G < 100 && c.B < 100; }).Select(i => i % 200).ToArray();
                Assert.NotEmpty(red);
                Assert.True(red.Max() < 50);
            }
        }

        [Fact]
        public void TrackBarRaisesScrollForUserChangesOnlyAndKeepsValueInRange()
        {
            // Vertical, Maximum at the top: the tracker centre travels y 105 (0) .. 5 (100), 1 px per unit.
            MyNewTrackBar bar = new MyNewTrackBar { Orientation = Orientation.Vertical, Size = new Size(20, 110), TrackerSize = new Size(14, 10), Maximum = 100, LargeChange = 10 };
            int scrolls = 0, wheels = 0;
            bar.Scroll += (s, e) => scrolls++;
            bar.MouseWheel += (s, e) => wheels++;
            // Setting Value from code must not raise Scroll.
            bar.Value = 50;
            Assert.Equal(0, scrolls);
            // Drag the tracker (at y 55) up 20 px, then beyond the top.
            Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 55, 0));
            // Moving 20 px up adds 20 units: 50 → 70, with one Scroll.
            Call(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10, 35, 0));
            Assert.Equal(70, bar.Value);
            Assert.Equal(1, scrolls);
            // y −50 is far above the top, so the value clamps at Maximum 100.
            Call(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10, -50, 0));
            Call(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, -50, 0));
            Assert.Equal(100, bar.Value);
            // A click on the track below steps LargeChange towards it; arrow keys step SmallChange.
            Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 100, 0));
            Call(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 100, 0));
            Assert.Equal(90, bar.Value);
            Call(bar, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.Equal(89, bar.Value);
            // One Scroll for each drag move, one for the track click and one for the key.
            Assert.Equal(4, scrolls);
            // The wheel only raises MouseWheel.
            Call(bar, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 50, 120));
            Assert.Equal(1, wheels);
            Assert.Equal(89, bar.Value);
            // Code clamps silently; a double click returns to DefaultValue with Scroll.
            bar.Value = 500;
            Assert.Equal(100, bar.Value);
            // Lowering Maximum pulls the value down to 60 without raising Scroll.
            bar.Maximum = 60;
            Assert.Equal(60, bar.Value);
            Assert.Equal(4, scrolls);
            bar.DefaultValue = 20;
            bar.DoubleClickDefault = true;
            Call(bar, "OnDoubleClick", System.EventArgs.Empty);
            Assert.Equal(20, bar.Value);
            Assert.Equal(5, scrolls);
        }

        [Fact]
        public void ImageButtonClicksOnlyWhileIsEnabledAndSetsTheFormsDialogResult()
        {
            using (Form form = new Form())
            {
                Bitmap normal = new Bitmap(4, 4), disabled = new Bitmap(4, 4);
                // Starts disabled so the disabled image and the refused click can be checked
                // before enabling.
                MyImageButton button = new MyImageButton { NormalImage = normal, DisEnableImage = disabled, DialogResult = DialogResult.OK, IsEnabled = false };
                form.Controls.Add(button);
                int clicks = 0;
                button.Click += (s, e) => clicks++;
                Assert.Same(disabled, button.Image);
                Call(button, "OnClick", System.EventArgs.Empty);
                Assert.Equal(0, clicks);
                // A refused click must also leave the parent form's DialogResult untouched.
                Assert.Equal(DialogResult.None, form.DialogResult);
                button.IsEnabled = true;
                // Enabling switches Image back to NormalImage.
                Assert.Same(normal, button.Image);
                Call(button, "OnClick", System.EventArgs.Empty);
                Assert.Equal(1, clicks);
                // An accepted click passes the button's DialogResult on to the form.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
