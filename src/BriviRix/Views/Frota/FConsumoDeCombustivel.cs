/*
 * Shows fuel consumption per vehicle or machine for a date period, which defaults to the last 30
 * days. carregaDados fetches the rows from Frota.ListaConsumosDeCombustivel, wraps them in a
 * FilterManager and binds its FilteredData to the grid. calculaTotais then appends one Sumario
 * row, which computes its totals from that same list whenever it is read. The paint and format
 * handlers and the history button all treat the grid's last row as that totals row. The date boxes
 * bind to string properties that parse into the two DateTime fields, and DateTime.MinValue in a
 * field means no date was entered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DataTransfer.DTO;
using Domain.service;
using Domain.selectable;
using ExcelUtility;
using Facilities;
using Facilities.classes;
using GRBase.generico;
using GRBase.selecao;
using BriviRix.Views;
using BriviRix.HelperComponents;
using Infra.TypeExtension;
using Presentation.Infra.Context;

using WebserviceClients;
using WebserviceClients.Rest;
using WebserviceClients.Services;

namespace BriviRix
{
    public partial class FConsumoDeCombustivel : GenericFormChild
    {
        #region Fields
        /// <summary>
        /// DateTime.MinValue marks a date that was not entered: the property getter then shows an
        /// empty string and validaPeriodo rejects it.
        /// </summary>
        DateTime dataInicial = DateTime.MinValue;
        DateTime dataFinal = DateTime.MinValue;

        /// <summary>
        /// Stays null until carregaDados succeeds; it is replaced on every load, so filters chosen
        /// earlier are discarded on refresh.
        /// </summary>
        FilterManager<ConsumoDeCombustivelDTO> filterManager;
        #endregion

        #region Properties

        /// <summary>
        /// Exposed as a dd/MM/yyyy string so the date text box can bind to it; the query uses the
        /// parsed dataInicial field.
        /// </summary>
        public string DataInicial
        {
            get
            {
                return dataInicial == DateTime.MinValue ? string.Empty : dataInicial.ToString("dd/MM/yyyy");
            }
            set
            {
                // The new text is compared with the formatted current value, so text that already
                // matches is not parsed again and no change notification goes back to the bound
                // box.
                if (string.Equals(DataInicial, value))
                    return;
                dataInicial = MyDate.FormatAndParse(value);
                NotifyPropertyChanged("DataInicial");
            }
        }

        public string DataFinal
        {
            get
            {
                return dataFinal == DateTime.MinValue ? string.Empty : dataFinal.ToString("dd/MM/yyyy");
            }
            set
            {
                if (string.Equals(DataFinal, value))
                    return;
                dataFinal = MyDate.FormatAndParse(value);
                NotifyPropertyChanged("DataFinal");
            }
        }
        #endregion

        /// <summary>
        /// Called from view_Load after the default dates are set, so the boxes start by showing
        /// them; OnPropertyChanged pushes each edit into the fields right away.
        /// </summary>
        public override void AtribuiDataBindings()
        {
            tbDataInicial.TextBox.DataBindings.Add("Text", this, "DataInicial", true, DataSourceUpdateMode.OnPropertyChanged);
            tbDataFinal.TextBox.DataBindings.Add("Text", this, "DataFinal", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        #region Construtor
        public FConsumoDeCombustivel()
        {
            InitializeComponent();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Collects every problem into one message and throws a single exception, which btOk_Click
        /// shows. With both dates empty, both "não informada" lines appear; the order check runs
        /// only when both dates exist.
        /// </summary>
        private void validaPeriodo()
        {
            var msg = new StringBuilder();
            bool dataInicialOk = dataInicial > DateTime.MinValue;
            if (!dataInicialOk)
                msg.AppendLine("Data inicial não informada!");
            bool dataFinalOk = dataFinal > DateTime.MinValue;
            if (!dataFinalOk)
                msg.AppendLine("Data final não informada!");
            if (dataInicialOk && dataFinalOk && dataInicial > dataFinal)
                msg.AppendLine("Data inicial superior à data final!");

            if (msg.Length > 0)
                throw new Exception(msg.ToString());
        }

        /// <summary>
        /// Errors from the service or the grid are shown to the user instead of thrown, and the
        /// cursor is restored in finally even on failure.
        /// </summary>
        void carregaDados()
        {
            try
            {
                this.showWaitCursor();
                filterManager = new FilterManager<ConsumoDeCombustivelDTO>(Frota.ListaConsumosDeCombustivel(Login.SessionId, dataInicial, dataFinal));
                this.grid.DataSource = filterManager.FilteredData;
                // The totals row is added only after the new list is bound, so it aggregates
                // exactly the rows now shown.
                calculaTotais();
                SortGrid<ConsumoDeCombustivelDTO>(grid, 1);
            }
            catch (Exception e)
            {
                this.showMessage(e);
            }
            finally
            {
                this.showDefaultCursor();
            }
        }

        /// <summary>
        /// Adds a summary only if the current FilteredData has none, so calling it again does not
        /// duplicate the totals row. ResetItem on the last index makes the grid read the summary's
        /// computed values again, which relies on the summary being the last item.
        /// </summary>
        void calculaTotais()
        {
            //primeiro verifica se o sumário já foi adicionado
            var summary = filterManager.FilteredData.Where(consumo => consumo.IsSummary).FirstOrDefault();

            //se não estiver presente então gera e adiciona a lista
            if (summary == null)
            {
                // Sumario keeps a reference to this same list, so it sees later changes to it and
                // leaves itself out of the sums through IsSummary.
                summary = new Sumario(filterManager.FilteredData);
                filterManager.FilteredData.Add(summary);
            }

            //atualiza a linha existente e exibida
            filterManager.FilteredData.ResetItem(filterManager.FilteredData.Count - 1);
        }
        #endregion

        #region Eventos
        /// <summary>
        /// The default period is written to the fields before AtribuiDataBindings runs, so the
        /// boxes open showing 30 days ago and today.
        /// </summary>
        void view_Load(object sender, EventArgs e)
        {
            this.dataInicial = DateTime.Today.AddDays(-30);
            this.dataFinal = DateTime.Today;

            AtribuiDataBindings();

            // Monta os itens que ficarão disponiveis para o filtro
            foreach (DataGridViewColumn column in this.grid.Columns)
            {
                // Underscores in the header text become spaces for the menu, so
                // "Consumo_Total_(l)" shows as "Consumo Total (l)". Tag keeps the DataPropertyName
                // that FilterManager uses as the column key.
                var toolStripItem = this.btFiltrar.DropDownItems.Add(column.HeaderText.Replace("_", " "));
                toolStripItem.Tag = column.DataPropertyName;
            }

            DataGridFacilities.WrapColumnHeaders(this.grid);
            // Saved column preferences are looked up by this form's type name, the same key
            // FSelecionaColunas receives.
            PreferenciasDeColunasCache.AplicaPreferencias(this.GetType().Name, grid.Columns);

            carregaDados();
        }

        private void view_Shown(object sender, EventArgs e)
        {
            // Sorts once more after the form is first shown, repeating the sort already done at
            // the end of the load.
            SortGrid<ConsumoDeCombustivelDTO>(grid, 1);
        }

        void view_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                case Keys.F5:
                    // F5 reuses the refresh handler; the designer sets KeyPreview, so the form
                    // sees the key before the focused control does.
                    btAtualizar_Click(this.btAtualizar, null);
                    break;
            }
        }

        void mnExportarParaPdf_Click(object sender, EventArgs e)
        {
            this.exportToPdf(this.grid, this.Text, null, Context.NomeDoAplicativo, true);
        }

        void mnExportarParaExcel_Click(object sender, EventArgs e)
        {
            XlsViewer.View(grid, Context.NomeDoAplicativo, this.Text);
        }

        void btAtualizar_Click(object sender, EventArgs e)
        {
            carregaDados();
        }

        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorts by the bound property of the clicked column rather than by the header text.
            SortGrid<ConsumoDeCombustivelDTO>(grid, grid.Columns[e.ColumnIndex].DataPropertyName, 1);
        }

        void btFiltrar_DropDownOpening(object sender, EventArgs e)
        {
            // Each time the menu opens, items whose column has an active filter get the filter
            // icon from imageList slot 0, and the rest have their icon cleared.
            foreach (var item in btFiltrar.DropDownItems.Cast<ToolStripItem>())
                item.Image = filterManager.IsFiltered(item.Tag as string) ? imageList.Images[0] : null;
        }

        void btFiltrar_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The dialog edits a clone, so Cancel leaves the live options unchanged; only on OK
            // are the edits copied back into the original instance.
            var original = filterManager.GetOptions(e.ClickedItem.Tag as string);

            var options = CloneObject<SelectableList>.Clone(original);

            var view = new FSelecionaOpcoes(options);

            view.ShowDialog();

            if (view.DialogResult != DialogResult.OK)
                return;

            //salva as opções selecionadas
            CloneObject<SelectableList>.Clone(options, ref original);

            //aplica o filtro
            filterManager.ApplyFilters();
            // After filtering, the list is bound again and the totals and sort are redone, so the
            // summary reflects only the filtered rows.
            this.grid.DataSource = filterManager.FilteredData;
            calculaTotais();
            SortGrid<ConsumoDeCombustivelDTO>(grid, 1);
        }
        /// <summary>
        /// Treats the grid's last row as the totals row and draws it in bold.
        /// </summary>
        void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //formatando fonte da última linha para negrito 
            //(código repetido em todos relatórios para destacar os totais)
            if (e.RowIndex == grid.Rows.Count - 1)
                e.CellStyle.Font = Fontes.Bold;
        }
        /// <summary>
        /// Earlier rows return at once. In the last row, every column except the five that Sumario
        /// totals is blanked, so HorimetroOdometroInicial shows "" instead of 0.00.
        /// </summary>
        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < grid.Rows.Count - 1)
                return;

            var colunasDoSumario = new[] { "Consumo", "Trabalho", "ConsumoMedio", "RendimentoMedio", "ValorTotalConsumo" };

            var column = grid.Columns[e.ColumnIndex];
            if (colunasDoSumario.Contains(column.Name))
                return;

            e.Value = "";
        }
        #endregion

        /// <summary>
        /// The period is validated before any query is made; if it fails, the message is shown and
        /// the grid keeps its current data.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                validaPeriodo();
                carregaDados();
            }
            catch (Exception ex)
            {
                this.showMessage(ex);
            }
            finally
            {
                this.showDefaultCursor();
            }
        }

        private void btConsultarHistoricoHorimetroOdometro_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens with no selection or with the totals row selected, since that
                // row has no item of its own.
                if (
                    grid.SelectedRows.Count == 0
                    //última linha do sumário não deve ser considerada pois não representa um item individual sobre o qual obter características detalhadas
                    || (grid.SelectedRows[0].Index == grid.Rows.Count - 1)
                    )
                    return;
                var consumoDeCombustivel = grid.SelectedRows[0].DataBoundItem as ConsumoDeCombustivelDTO;
                
                showWaitCursor();
                // Fetches the history for the selected item's id. If the call throws, the wait
                // cursor is still reset in finally.
                var historicoDeHorimetroOdometro = RestClient.Get<HistoricoDeHorimetroOdometroDTO>("ImobilizadoAPI/HistoricoDeHorimetroOdometro", consumoDeCombustivel.IdItemDeImobilizado);
                showDefaultCursor();

                new HistoricoDeHorimetroOdometroView(historicoDeHorimetroOdometro).ShowDialog();
            }
            catch (Exception ex)
            {
                showMessage(ex);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void btSelecionarColunas_Click(object sender, EventArgs e)
        {
            // Runs the column dialog under the same type-name key used in view_Load; on OK the
            // grid is repainted.
            using var view = new FSelecionaColunas(GetType().Name, grid.Columns);
            if (view.ShowDialog() != DialogResult.OK)
                return;
            grid.Refresh();
        }

        #region Classe Sumario
        /// <summary>
        /// Totals row built as a DTO subclass: text fields are empty, the odometer readings are
        /// zero, and the totals are recomputed from the stored list on every read.
        /// </summary>
        public class Sumario : ConsumoDeCombustivelDTO
        {
            readonly IEnumerable<ConsumoDeCombustivelDTO> consumos;

            #region Overrides

            public override int IdItemDeImobilizado
            {
                get
                {
                    return 0;
                }
            }

            public override string NomeDaCategoriaDeImobilizado
            {
                get
                {
                    return string.Empty;
                }
            }

            public override string CodigoDeFrota
            {
                get
                {
                    return string.Empty;
                }
            }

            public override string NomeDoItemDeImobilizado
            {
                get
                {
                    return string.Empty;
                }
            }

            public override string NomeDaFazenda
            {
                get
                {
                    return string.Empty;
                }
            }

            public override decimal Consumo
            {
                get
                {
                    // Sums Consumo over the detail rows only; the summary's own value is excluded
                    // through IsSummary.
                    return consumos.Where(c => !c.IsSummary).Select(c => c.Consumo).Sum();
                }
            }

            public override decimal ValorTotalConsumo
            {
                get
                {
                    return consumos.Where(v => !v.IsSummary).Select(v => v.ValorTotalConsumo).Sum();
                }
            }

            public override decimal HorimetroOdometroInicial
            {
                get
                {
                    return 0;
                }
            }

            public override decimal HorimetroOdometroFinal
            {
                get
                {
                    return 0;
                }
            }

            public override string TrabalhoAsString
            {
                get
                {
                    return string.Empty;
                }
            }

            public override string UnidadeDeTrabalho
            {
                get
                {
                    return string.Empty;
                }
            }

            public override decimal Trabalho
            {
                get
                {
                    // Work totals mix units only when both Km and Hora rows are present, and then
                    // 0 is returned. For example, Km 120 plus Hora 8 gives 0, while Km 120 plus Km
                    // 80 gives 200.
                    var quantidadeInformadaPorKm = consumos.Where(c => !c.IsSummary && c.UnidadeDeTrabalho == "Km").Count();
                    var quantidadeInformadaPorHora = consumos.Where(c => !c.IsSummary && c.UnidadeDeTrabalho == "Hora").Count();

                    if (quantidadeInformadaPorKm > 0 && quantidadeInformadaPorHora > 0)
                        return 0; //se houverem itens informados por hora e também por km o sumário deve ser zerado

                    return consumos.Where(c => !c.IsSummary).Select(c => c.Trabalho).Sum();
                }
            }

            public override decimal ConsumoMedio
            {
                get
                {
                    // Litres per hour over the Hora rows only. For example, 50 l over 8 h is 6.25,
                    // which Decimal.Round's default to-even rule makes 6.2; zero hours gives 0.
                    var consumoPorHora = consumos.Where(c => !c.IsSummary && c.UnidadeDeTrabalho == "Hora").Select(c => c.Consumo).Sum();
                    var trabalhoPorHora = consumos.Where(c => !c.IsSummary && c.UnidadeDeTrabalho == "Hora").Select(c => c.Trabalho).Sum();

                    if (trabalhoPorHora != 0)
                        return Decimal.Round((consumoPorHora / trabalhoPorHora), 1);
                    else
                        return 0;

                }
            }

            public override decimal RendimentoMedio
            {
                get
                {
                    // Km per litre over the Km rows only, with work divided by fuel, the inverse
                    // of ConsumoMedio. For example, 300 km on 40 l gives 7.5; zero litres gives 0.
                    var consumoPorKm = consumos.Where(c => !c.IsSummary && c.UnidadeDeTrabalho == "Km").Select(c => c.Consumo).Sum();
                    var trabalhoPorKm = consumos.Where(c => !c.IsSummary && c.UnidadeDeTrabalho == "Km").Select(c => c.Trabalho).Sum();

                    if (consumoPorKm != 0)
                        return Decimal.Round((trabalhoPorKm / consumoPorKm), 1);
                    else
                        return 0;
                }
            }

            /// <summary>
            /// Always true, which lets calculaTotais find this row and keeps every aggregate from
            /// counting it.
            /// </summary>
            public override bool IsSummary
            {
                get
                {
                    return true;
                }
            }
            #endregion

            /// <summary>
            /// Stores the reference it is given rather than a snapshot, so filtering the list
            /// changes what the totals return.
            /// </summary>
            public Sumario(IEnumerable<ConsumoDeCombustivelDTO> consumos)
            {
                this.consumos = consumos;
            }
        }
        #endregion
    }
}
