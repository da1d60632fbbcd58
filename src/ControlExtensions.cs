using System;
using System.Data;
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

        /// <summary>
        /// Under Mono: deletes the current row of a grid bound to a DataTable (not its empty last row), after
        /// deleting has done what the grid's delete events do. Mono's grid would keep the deleted row as its
        /// current row, so no row is current while it goes, and then the next one is, at its column.
        /// </summary>
        public static void DeleteCurrentRow(this DataGridView grid, string column, Action deleting)
        {
            int index = grid.CurrentRow.Index;
            if (index == grid.Rows.Count - 1) return;
            deleting();
            grid.CurrentCell = null;
            ((DataTable)grid.DataSource).DefaultView.Delete(index);
            grid.CurrentCell = grid.Rows[index].Cells[column];
        }
    }
}
