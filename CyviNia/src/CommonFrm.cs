using System;
using System.Windows.Forms;

namespace CyviNia
{
    public class CommonFrm
    {
        public CommonFrm()
        {
        }

        /// <summary>
        /// Shows the text on the control, making the ToolTip first when the field is null.
        /// </summary>
        public static void ShowToolTip(ref ToolTip tt, Control control, string text)
        {
            try
            {
                if (tt == null)
                {
                    tt = new ToolTip();
                }
                tt.Show(text, control, control.Width, 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides and disposes the ToolTip shown on the control and sets the field to null.
        /// </summary>
        public static void DisposeToolTip(ref ToolTip tt, Control control)
        {
            try
            {
                if (tt != null)
                {
                    tt.Hide(control);
                    tt.Dispose();
                }
                tt = null;
            }
            catch
            {
            }
        }
    }
}
