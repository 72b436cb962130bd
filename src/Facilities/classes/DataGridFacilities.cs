using System.Linq;
using System.Windows.Forms;

namespace Facilities.classes
{
    public static class DataGridFacilities
    {
        /// <summary>
        /// Quebra os títulos das colunas onde há "_".
        /// </summary>
        public static void WrapColumnHeaders(DataGridView grid)
        {
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;

            foreach (DataGridViewColumn coluna in grid.Columns)
            {
                coluna.HeaderText = coluna.HeaderText.Replace('_', '\n');
            }
        }

        /// <summary>
        /// Índices, em ordem, das linhas selecionadas; sem seleção, o da linha atual.
        /// </summary>
        public static int[] SelectedIndexes(this DataGridView grid)
        {
            var indices = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index);

            if (!indices.Any() && grid.CurrentRow != null)
            {
                indices = new[] { grid.CurrentRow.Index };
            }

            return indices.OrderBy(i => i).ToArray();
        }

        public static void SelectRow(DataGridView grid, int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= grid.RowCount)
            {
                return;
            }

            grid.ClearSelection();
            grid.CurrentCell = grid.Rows[rowIndex].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            grid.Rows[rowIndex].Selected = true;
        }
    }
}
