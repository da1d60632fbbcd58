using System.Reflection;
using System.Windows.Forms;

namespace PrivoRio
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Switches the protected DoubleBuffered property of a control, so grids and lists redraw without flicker.
        /// </summary>
        public static void DoubleBuffering(this Control control, bool enable)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, enable, null);
        }
    }
}
