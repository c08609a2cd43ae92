/*
 * Paints a list box's rows itself, over whatever the parent shows through, and marks selected rows
 * with a white bar, a black border and bold text. Selection changes and owner-draw requests both
 * lead to a full repaint through the one OnPaint routine.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace SerialsShuffler
{
    /// <summary>
    /// Tool for drawing transparent ItemBox
    /// </summary>
    public class ListBoxTransparent : ListBox
    {
        public ListBoxTransparent()
            : base()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// No background is filled here, so only the rows from TopIndex down to the bottom edge are
        /// drawn over the transparent back color.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            float x = ClientRectangle.X;
            float y = ClientRectangle.Y;
            // Rounded up, so a partly visible last row is painted too; with ItemHeight 16 and a
            // height of 142 that is 9 rows.
            int visibleItems = (this.Height + ItemHeight - 1) / ItemHeight;
            for (int i = 0; i < visibleItems; i++)
            {
                int itemIndex = i + this.TopIndex;
                if (itemIndex >= Items.Count) return; // End of list
                string itemText = this.GetItemText(Items[itemIndex]);
                if (SelectedIndices.Contains(itemIndex) == true)
                {
                    e.Graphics.FillRectangle(Brushes.White, x, y, ClientRectangle.Width, ItemHeight);
                    e.Graphics.DrawRectangle(Pens.Black, x, y, ClientRectangle.Width - 1, ItemHeight);
                    // A fixed 10-point bold font is made for each selected row and disposed at
                    // once; other rows use the control's own Font.
                    using (Font boldFont = new Font(Font.FontFamily, 10f, FontStyle.Bold))
                        e.Graphics.DrawString(itemText, boldFont, Brushes.Black, x, y);
                }
                else
                {
                    e.Graphics.DrawString(itemText, Font, Brushes.Black, x, y);
                }
                y += ItemHeight;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Rows are drawn only in OnPaint, so each per-item draw request just schedules a whole
            // repaint.
            this.Invalidate();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Refresh repaints at once, so the highlight moves as soon as the selection changes.
            this.Refresh();
        }
    }
}
