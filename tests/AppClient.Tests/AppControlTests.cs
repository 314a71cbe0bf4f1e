using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AppControl;
using Xunit;

namespace AppClient.Tests
{
    public class AppControlTests
    {
        static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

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
            level.Value = -60;
            Assert.Equal(Color.FromArgb(65, 222, 48).ToArgb(), Paint(level, 115).ToArgb());
            Assert.NotEqual(Color.Yellow.ToArgb(), Paint(level, 35).ToArgb());
            level.Value = -10;
            Assert.Equal(Color.Yellow.ToArgb(), Paint(level, 35).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), Paint(level, 5).ToArgb());
            level.Value = 0;
            Assert.Equal(Color.Red.ToArgb(), Paint(level, 5).ToArgb());
            // Below the minimum nothing is filled.
            level.Value = -90;
            Assert.NotEqual(Color.FromArgb(65, 222, 48).ToArgb(), Paint(level, 115).ToArgb());
        }

        [Fact]
        public void LightButtonIsPressedOnlyByASingleLeftClickAndReleasedToHoverOrNormal()
        {
            MyLightButton button = new MyLightButton { Size = new Size(40, 20) };
            PropertyInfo state = typeof(MyLightButton).GetProperty("ControlState", BindingFlags.Instance | BindingFlags.NonPublic);
            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Equal(ControlState.Normal, state.GetValue(button));
            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(ControlState.Pressed, state.GetValue(button));
            Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(ControlState.Hover, state.GetValue(button));
            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 100, 5, 0));
            Assert.Equal(ControlState.Normal, state.GetValue(button));
        }
    }
}
