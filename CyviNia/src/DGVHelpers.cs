/*
 * Reorders rows of a Windows Forms DataGridView. Each method clones a row, copies its cell values
 * into the clone, removes the original and inserts the clone at the target index. It then selects
 * the clone and makes its first cell current, so a following call acts on the moved row. Every
 * method ignores a null grid and swallows every exception, so callers get no signal when a move
 * does not happen.
 */
using System;
using System.Windows.Forms;

namespace CyviNia
{
    public class DGVHelpers
    {
        public DGVHelpers()
        {
        }

        /// <summary>
        /// Moves the last row of the grid to the index of the current row.
        /// </summary>
        public static void PositionRowAtCurrentIndex(DataGridView dgv)
        {
            try
            {
                if (dgv != null)
                {
                    // Removing the last row does not shift the rows above it, so the current index
                    // read here is still the slot to insert into.
                    int rowIndex = dgv.CurrentRow.Index;
                    DataGridViewRow row = dgv.Rows[dgv.Rows.Count - 1];

                    DataGridViewRow rowClone = (DataGridViewRow)row.Clone();
                    dgv.Rows.RemoveAt(row.Index);

                    for (int i = 0; i < row.Cells.Count; i++)
                    {
                        rowClone.Cells[i].Value = row.Cells[i].Value;
                    }
                    dgv.Rows.Insert(rowIndex, rowClone);
                    dgv.Rows[rowIndex].Selected = true;
                    // Making the moved row current keeps the grid's CurrentRow on it for the next
                    // move.
                    dgv.CurrentCell = dgv.Rows[rowIndex].Cells[0];
                }
            }
            catch
            {
            }
        }

        public static void MoveRowDown(DataGridView dgv)
        {
            try
            {
                if (dgv != null)
                {
                    DataGridViewRow dr = dgv.CurrentRow;
                    DataGridViewRow drClone = (DataGridViewRow)dr.Clone();

                    int iCurrentIndex = dgv.CurrentRow.Index;
                    dgv.Rows.RemoveAt(iCurrentIndex);

                    // Example: with 5 rows and the current row at 2, 4 rows remain and the clone
                    // goes to 3. If the current row was the last, at 4, the count is now 4 and the
                    // clone returns to 4.
                    int iNextIndex = (iCurrentIndex == dgv.Rows.Count) ? dgv.Rows.Count : iCurrentIndex + 1;

                    for (int i = 0; i < dr.Cells.Count; i++)
                    {
                        drClone.Cells[i].Value = dr.Cells[i].Value;
                    }
                    dgv.Rows.Insert(iNextIndex, drClone);
                    dgv.Rows[iNextIndex].Selected = true;
                    dgv.CurrentCell = dgv.Rows[iNextIndex].Cells[0];
                }
            }
            catch (Exception ex)
            {
            }
        }

        public static void MoveRowUp(DataGridView dgv)
        {
            try
            {
                if (dgv != null)
                {
                    DataGridViewRow dr = dgv.CurrentRow;
                    int iCurrentIndex = dgv.CurrentRow.Index;
                    DataGridViewRow drClone = (DataGridViewRow)dr.Clone();
                    dgv.Rows.RemoveAt(iCurrentIndex);
                    // The top row goes back to 0, so moving it up leaves it in place; any other
                    // row moves one slot higher, for example from 3 to 2.
                    int iNextIndex = (iCurrentIndex == 0) ? 0 : iCurrentIndex - 1;

                    for (int i = 0; i < dr.Cells.Count; i++)
                    {
                        drClone.Cells[i].Value = dr.Cells[i].Value;
                    }
                    dgv.Rows.Insert(iNextIndex, drClone);
                    dgv.Rows[iNextIndex].Selected = true;
                    dgv.CurrentCell = dgv.Rows[iNextIndex].Cells[0];
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
