/*
 * Highlights or restores one row in a source or destination DataGridView to mark rows that have
 * been paired as matches. Each method walks every column of the grid and restyles only the visible
 * cells of the given row. The set and clear calls for a grid use fixed colours, so they are meant
 * to be used as a pair on the same row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BradeLix
{
    /// <summary>
    /// Holds only static helpers, so callers never need an instance of this class.
    /// </summary>
    public class UTIL_ImportExport : UTIL_BASE
    {
        public UTIL_ImportExport()
        {
        }

        /// <summary>
        /// จัดรูปแบบ background ของ Row ให้แตกต่างจาก Row อื่น เนื่องจาก Row นั้น Match กัน <br/>
        /// เป็นรูปแบบของ dgvSource
        /// </summary>
        /// <param name="sourceDataGridView">dgvSource Control</param>
        /// <param name="dgvSourceRowIndex">Row Index ที่ต้องการระบุ</param>
        public static void set_dgvSource_match_row_format(ref DataGridView sourceDataGridView, int dgvSourceRowIndex)
        {
            // Cells of hidden columns are skipped and keep whatever style they had. A column made
            // visible later will not show the highlight.
            for (int i = 0; i < sourceDataGridView.Columns.Count; i++)
            {
                if (sourceDataGridView.Columns[i].Visible)
                {
                    // A row index outside the grid makes the cell indexer throw, and nothing here
                    // checks the index first.
                    sourceDataGridView[i, dgvSourceRowIndex].Style.ForeColor = Color.Blue;
                    sourceDataGridView[i, dgvSourceRowIndex].Style.BackColor = Color.Lavender;
                }
            }
        }


        /// <summary>
        /// เคลียร์การจัดรูปแบบ background ของ Row ที่ Match ให้กลับเป็น Row ปกติ <br/>
        /// เป็นรูปแบบของ dgvSource
        /// </summary>
        /// <param name="sourceDataGridView">dgvSource Control</param>
        /// <param name="dgvSourceRowIndex">Row Index ที่ต้องการระบุ</param>
        public static void clear_dgvSource_match_row_format(ref DataGridView sourceDataGridView, int dgvSourceRowIndex)
        {
            for (int i = 0; i < sourceDataGridView.Columns.Count; i++)
            {
                if (sourceDataGridView.Columns[i].Visible)
                {
                    // Clearing writes fixed Navy on WhiteSmoke rather than removing the style, so
                    // the row returns to these colours even if the grid's default style differs.
                    sourceDataGridView[i, dgvSourceRowIndex].Style.ForeColor = Color.Navy;
                    sourceDataGridView[i, dgvSourceRowIndex].Style.BackColor = Color.WhiteSmoke;
                }
            }
        }

        /// <summary>
        /// จัดรูปแบบ background ของ Row ให้แตกต่างจาก Row อื่น เนื่องจาก Row นั้น Match กัน <br/>
        /// เป็นรูปแบบของ Destination
        /// </summary>
        /// <param name="destinationDataGridView">dgvDest Control</param>
        /// <param name="dgvDestRowIndex">Row Index ที่ต้องการระบุ</param>
        public static void set_dgvDest_match_row_format(ref DataGridView destinationDataGridView, int dgvDestRowIndex)
        {
            // Uses the same visible-column walk and the same Blue on Lavender as the source
            // version, so matched rows look alike in both grids.
            for (int i = 0; i < destinationDataGridView.Columns.Count; i++)
            {
                if (destinationDataGridView.Columns[i].Visible)
                {
                    destinationDataGridView[i, dgvDestRowIndex].Style.ForeColor = Color.Blue;
                    destinationDataGridView[i, dgvDestRowIndex].Style.BackColor = Color.Lavender;
                }
            }
        }

        /// <summary>
        /// เคลียร์การจัดรูปแบบ background ของ Row ที่ Match ให้กลับเป็น Row ปกติ <br/>
        /// เป็นรูปแบบของ Destination
        /// </summary>
        /// <param name="destinationDataGridView">dgvDest Control</param>
        /// <param name="dgvDestRowIndex">Row Index ที่ต้องการระบุ</param>
        public static void clear_dgvDest_match_row_format(ref DataGridView destinationDataGridView, int dgvDestRowIndex)
        {
            for (int i = 0; i < destinationDataGridView.Columns.Count; i++)
            {
                if (destinationDataGridView.Columns[i].Visible)
                {
                    // These colours mirror the source clear colours, so a destination row is
                    // restored to the same look as its source partner.
                    destinationDataGridView[i, dgvDestRowIndex].Style.ForeColor = Color.Navy;
                    destinationDataGridView[i, dgvDestRowIndex].Style.BackColor = Color.WhiteSmoke;
                }
            }
        }
    }
}
