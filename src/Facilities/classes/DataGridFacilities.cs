using System.Linq;
using System.Windows.Forms;

namespace Facilities.classes
{
    public static class DataGridFacilities
    {
        /// <summary>
        /// Coluna de texto ligada à propriedade de mesmo nome; sem largura, ocupa o espaço que sobra;
        /// com formato numérico ("#..."), alinhada à direita.
        /// </summary>
        public static DataGridViewColumn Coluna(string nome, string titulo, int largura = 0, string formato = null)
        {
            var coluna = new DataGridViewTextBoxColumn { Name = nome, DataPropertyName = nome, HeaderText = titulo };
            coluna.DefaultCellStyle.Format = formato;

            if (formato != null && formato.StartsWith("#"))
            {
                coluna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            if (largura > 0)
            {
                coluna.Width = largura;
            }
            else
            {
                coluna.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            return coluna;
        }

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
