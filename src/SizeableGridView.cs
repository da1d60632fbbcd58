using System;
using System.Windows.Forms;

namespace PrivoRio
{
    /// <summary>
    /// A grid that the user sizes inside its form by dragging its right or bottom edge, or the
    /// corner between them. VisualLinkForm moves the grids itself (a drag on the header strip) and
    /// saves their sizes and locations in VisualLinkParameter.
    /// </summary>
    public class SizeableGridView : DataGridView
    {
        // Width in pixels of the strip along the right and bottom edges that starts a resize.
        private const int edge = 6;
        private bool sizeWidth;
        private bool sizeHeight;
        private bool edgeCursor;
        // Distance from the pressed point to the right and bottom edges. The top left corner stays
        // put while sizing, so the pointer's position in the grid gives the new size directly.
        private int rightGap;
        private int bottomGap;

        /// <summary>
        /// Whatever the container draws around its grids (VisualLinkForm's link lines) is drawn
        /// again when a grid moves or changes size.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (Parent != null)
            {
                Parent.Invalidate(true);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Parent != null)
            {
                Parent.Invalidate(true);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            sizeWidth = e.Button == MouseButtons.Left && e.X >= Width - edge;
            sizeHeight = e.Button == MouseButtons.Left && e.Y >= Height - edge;
            if (sizeWidth || sizeHeight)
            {
                // The press is not passed on: it selects no cell and starts no move of the grid.
                rightGap = Width - e.X;
                bottomGap = Height - e.Y;
                Capture = true;
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (sizeWidth || sizeHeight)
            {
                if (sizeWidth)
                {
                    Width = Math.Max(e.X + rightGap, 3 * edge);
                }
                if (sizeHeight)
                {
                    Height = Math.Max(e.Y + bottomGap, 3 * edge);
                }
                return;
            }
            base.OnMouseMove(e);

            bool right = e.X >= Width - edge;
            bool bottom = e.Y >= Height - edge;
            if (right || bottom)
            {
                Cursor = right && bottom ? Cursors.SizeNWSE : right ? Cursors.SizeWE : Cursors.SizeNS;
                edgeCursor = true;
            }
            else if (edgeCursor)
            {
                Cursor = Cursors.Default;
                edgeCursor = false;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (sizeWidth || sizeHeight)
            {
                sizeWidth = false;
                sizeHeight = false;
                Capture = false;
                return;
            }
            base.OnMouseUp(e);
        }
    }
}
