/*
 * Owner-draws one TabControl tab header: the selected tab gets a diagonal gradient background, the
 * others the system control color, and the tab's text is drawn centered in black over it. The
 * class is marked Obsolete with error set to true, so any code that references it fails to
 * compile.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace ManagerCenter.Common
{
    /// <summary>
    /// 控件服务
    /// </summary>
    [Obsolete("expire", true)]
    public class TabControlServe
    {
        /// <summary>
        /// TabControl 的 DrawItem方法
        /// </summary>
        /// <param name="tabcontrol"></param>
        /// <param name="e"></param>
        public static void TabControl_DrawItem(TabControl tabcontrol,DrawItemEventArgs e)
        {
            Font itemfont;

            Brush newbackcolor;

            Brush newforecolor;

            // The selected tab is the one whose index equals the control's SelectedIndex; only it
            // gets a gradient, running from highlight to highlight-text color across the tab
            // bounds.
            if (e.Index == tabcontrol.SelectedIndex)
            {

                itemfont = new Font(e.Font, FontStyle.Bold);

                newbackcolor = new LinearGradientBrush(e.Bounds, SystemColors.Highlight, SystemColors.HighlightText, LinearGradientMode.BackwardDiagonal);

                newforecolor = Brushes.Black;

            }

            else
            {

                itemfont = e.Font;

                newbackcolor = new SolidBrush(SystemColors.Control);

                newforecolor = new SolidBrush(Color.Black);

            }

            string tabname = tabcontrol.TabPages[e.Index].Text;

            StringFormat sf = new StringFormat();

            // The background is filled first so the text drawn afterwards lands on top of it.
            e.Graphics.FillRectangle(newbackcolor, e.Bounds);



            Rectangle recf = e.Bounds;

            Rectangle recf2 = tabcontrol.GetTabRect(e.Index);

            RectangleF recNew = recf2;

            // Text is centered both ways inside GetTabRect for this index, using the TabControl's
            // own font.
            e.Graphics.DrawString(tabcontrol.TabPages[e.Index].Text,
                         tabcontrol.Font,
                         new SolidBrush(Color.Black),
                         recNew,
                         new StringFormat()
                         {
                             LineAlignment = StringAlignment.Center,
                             Alignment = StringAlignment.Center
                         }
                         );

        }
    }
}
