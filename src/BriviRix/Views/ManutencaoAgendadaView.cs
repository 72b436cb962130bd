/*
 * Shows a modal dialog for viewing or editing one scheduled maintenance record: planned and
 * performed date, hour meter and km values, plus free-text notes. The constructor builds the
 * controls, then wraps the DTO and the consultation flag in a view model. On Load, every control
 * is bound to view-model properties, and consultation mode then hides Save. Field visibility and
 * enablement come from view-model flags. Save is handed to the view model.
 */
using DataTransfer.DTO;
using GRBase.generico;
using BriviRix.ViewModels;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriviRix.Views
{
    public class ManutencaoAgendadaView : GenericFormModal
    {
        /// <summary>
        /// Assigned in the constructor after the controls exist, and only read once Load adds the
        /// bindings, so it is never null when a binding reads it.
        /// </summary>
        private readonly ManutencaoAgendadaViewModel viewModel;
        private IContainer components;
        private Button btSalvar;
        private Button btCancelar;
        private Panel panelDados;
        private ToolTip toolTip;
        private BindingSource bindingSource;
        private DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn captionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tagDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tagAsIntDataGridViewTextBoxColumn;
        private Label label5;
        private TableLayoutPanel panelLayoutInterno;
        private FlowLayoutPanel panelBotoes;
        private TableLayoutPanel panelLayoutExterno;
        private Label label1;
        private TextBox tbObservacoes;
        private Label label2;
        private Label lbPrevisto;
        private FlowLayoutPanel panelRealizado;
        private GRBase.components.NumericTextBox tbHorimetroRealizado;
        private GRBase.components.NumericTextBox tbKmRealizado;
        private GRBase.components.DateTextBox tbDataRealizada;
        private Label lbRealizado;
        private Label lbUnidadeRealizada;
        private Label lbDescricaoDoItemDeImobilizado;
        private Label lbDescricaoDoTipoDeManutencao;
        private FlowLayoutPanel panelPrevisto;
        private GRBase.components.NumericTextBox tbHorimetroPrevisto;
        private GRBase.components.NumericTextBox tbKmPrevisto;
        private GRBase.components.DateTextBox tbDataPrevista;
        private Label lbUnidadePrevista;

        public ManutencaoAgendadaView(ManutencaoAgendadaDTO manutencaoAgendada, bool isModoConsulta)
        {
            InitializeComponent();

            this.viewModel = new ManutencaoAgendadaViewModel(this, manutencaoAgendada, isModoConsulta);
        }

        /// <summary>
        /// Numeric boxes write back OnValidation, when focus leaves. Their Validating handler was
        /// attached in InitializeComponent, before these bindings, so it runs first and blank text
        /// reaches the parser as "0". Format strings use the current culture, so 1234.5 in a
        /// "#,##0.00" box shows as 1,234.50 under an English culture. tbKmPrevisto uses "#,##0" and
        /// shows 1,235.
        /// </summary>
        public override void AtribuiDataBindings()
        {
            lbDescricaoDoItemDeImobilizado.DataBindings.Add("Text", viewModel, nameof(viewModel.DescricaoDoItemDeImobilizado));
            lbDescricaoDoTipoDeManutencao.DataBindings.Add("Text", viewModel, nameof(viewModel.DescricaoDoTipoDeManutencao));

            tbHorimetroPrevisto.DataBindings.Add("Text", viewModel, nameof(viewModel.HorimetroPrevisto), 
                                                 true, DataSourceUpdateMode.OnValidation, null, "#,##0.00");
            tbKmPrevisto.DataBindings.Add("Text", viewModel, nameof(viewModel.KmPrevisto), 
                                          true, DataSourceUpdateMode.OnValidation, null, "#,##0");
            // Date boxes bind their inner TextBox and write back on every change rather than on
            // leaving the field.
            tbDataPrevista.TextBox.DataBindings.Add("Text", viewModel, nameof(viewModel.DataPrevista), 
                                                    true, DataSourceUpdateMode.OnPropertyChanged, null, "dd/MM/yyyy");
            lbUnidadePrevista.DataBindings.Add("Text", viewModel, nameof(viewModel.UnidadePrevista));

            tbHorimetroRealizado.DataBindings.Add("Text", viewModel, nameof(viewModel.HorimetroRealizado), 
                                                  true, DataSourceUpdateMode.OnValidation, null, "#,##0.00");
            tbKmRealizado.DataBindings.Add("Text", viewModel, nameof(viewModel.KmRealizado), 
                                           true, DataSourceUpdateMode.OnValidation, null, "#,##0.00");
            tbDataRealizada.TextBox.DataBindings.Add("Text", viewModel, nameof(viewModel.DataRealizada), 
                                                     true, DataSourceUpdateMode.OnPropertyChanged, null, "dd/MM/yyyy");
            lbUnidadeRealizada.DataBindings.Add("Text", viewModel, nameof(viewModel.UnidadeRealizada));

            tbObservacoes.DataBindings.Add("Text", viewModel, nameof(viewModel.Observacoes), 
                                           true, DataSourceUpdateMode.OnPropertyChanged);

            // tbDataRealizada gets no Visible binding, so the performed date stays visible
            // whatever the flags say.
            tbHorimetroPrevisto.DataBindings.Add("Visible", viewModel, nameof(viewModel.IsHorimetroVisivel));
            tbKmPrevisto.DataBindings.Add("Visible", viewModel, nameof(viewModel.IsKmVisivel));
            tbDataPrevista.DataBindings.Add("Visible", viewModel, nameof(viewModel.IsDataVisivel));
            tbHorimetroRealizado.DataBindings.Add("Visible", viewModel, nameof(viewModel.IsHorimetroVisivel));
            tbKmRealizado.DataBindings.Add("Visible", viewModel, nameof(viewModel.IsKmVisivel));

            // Planned and performed fields have separate Enabled flags, so either group can be
            // locked on its own.
            tbHorimetroPrevisto.DataBindings.Add("Enabled", viewModel, nameof(viewModel.IsEdicaoDoPrevistoPermitida));
            tbKmPrevisto.DataBindings.Add("Enabled", viewModel, nameof(viewModel.IsEdicaoDoPrevistoPermitida));
            tbDataPrevista.DataBindings.Add("Enabled", viewModel, nameof(viewModel.IsEdicaoDoPrevistoPermitida));
            tbHorimetroRealizado.DataBindings.Add("Enabled", viewModel, nameof(viewModel.IsEdicaoDoRealizadoPermitida));
            tbKmRealizado.DataBindings.Add("Enabled", viewModel, nameof(viewModel.IsEdicaoDoRealizadoPermitida));
            tbDataRealizada.DataBindings.Add("Enabled", viewModel, nameof(viewModel.IsEdicaoDoRealizadoPermitida));
        }

        /// <summary>
        /// Only the button row changes. btCancelar keeps DialogResult.Cancel, so "Fechar" still
        /// closes the form with Cancel.
        /// </summary>
        public override void AplicaModoConsulta()
        {
            btSalvar.Visible = false;
            btCancelar.Text = "Fechar";
        }

        /// <summary>
        /// Bindings are added before consultation mode is applied, and on every Load.
        /// </summary>
        private void view_Load(object sender, EventArgs e)
        {
            AtribuiDataBindings();
            if (viewModel.IsModoConsulta)
            {
                AplicaModoConsulta();
            }
        }

        /// <summary>
        /// Shared by all four numeric boxes. Empty or whitespace-only text becomes "0". Validation
        /// is never cancelled, so focus is always allowed to move on.
        /// </summary>
        private void numericTextBox_Validating(object sender, CancelEventArgs e)
        {
            GRBase.components.NumericTextBox control = (GRBase.components.NumericTextBox)sender;
            if (control.Text == null || control.Text.Trim().Length == 0)
            {
                control.Text = "0";
            }
        }

        /// <summary>
        /// btSalvar has no DialogResult, so clicking it or pressing Enter (it is the AcceptButton)
        /// does not close the form here.
        /// </summary>
        private void btSalvar_Click(object sender, EventArgs e)
        {
            viewModel.Salva();
        }

        /// <summary>
        /// components owns the tooltip and the binding source created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Outer table: row 0 holds the white data panel, row 1 the buttons. The buttons flow right
        /// to left, so Cancelar sits rightmost. The inner table has five label/value rows, and the
        /// last row holds the notes box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btSalvar = new Button();
            this.btCancelar = new Button();
            this.panelDados = new Panel();
            this.panelLayoutInterno = new TableLayoutPanel();
            this.panelPrevisto = new FlowLayoutPanel();
            this.tbDataPrevista = new GRBase.components.DateTextBox();
            this.tbHorimetroPrevisto = new GRBase.components.NumericTextBox();
            this.tbKmPrevisto = new GRBase.components.NumericTextBox();
            this.lbUnidadePrevista = new Label();
            this.lbDescricaoDoTipoDeManutencao = new Label();
            this.lbDescricaoDoItemDeImobilizado = new Label();
            this.label2 = new Label();
            this.panelRealizado = new FlowLayoutPanel();
            this.tbDataRealizada = new GRBase.components.DateTextBox();
            this.tbHorimetroRealizado = new GRBase.components.NumericTextBox();
            this.tbKmRealizado = new GRBase.components.NumericTextBox();
            this.lbUnidadeRealizada = new Label();
            this.lbRealizado = new Label();
            this.lbPrevisto = new Label();
            this.label5 = new Label();
            this.label1 = new Label();
            this.tbObservacoes = new TextBox();
            this.toolTip = new ToolTip(this.components);
            this.selectedDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.captionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tagDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tagAsIntDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.panelBotoes = new FlowLayoutPanel();
            this.panelLayoutExterno = new TableLayoutPanel();
            this.bindingSource = new BindingSource(this.components);
            this.panelDados.SuspendLayout();
            this.panelLayoutInterno.SuspendLayout();
            this.panelPrevisto.SuspendLayout();
            this.panelRealizado.SuspendLayout();
            this.panelBotoes.SuspendLayout();
            this.panelLayoutExterno.SuspendLayout();
            ((ISupportInitialize)this.bindingSource).BeginInit();
            this.SuspendLayout();
            // 
            // btSalvar
            // 
            this.btSalvar.Location = new Point(795, 10);
            this.btSalvar.Margin = new Padding(3, 10, 0, 3);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new Size(75, 23);
            this.btSalvar.TabIndex = 0;
            this.btSalvar.Text = "Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new EventHandler(this.btSalvar_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.Location = new Point(873, 10);
            this.btCancelar.Margin = new Padding(3, 10, 0, 3);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(75, 23);
            this.btCancelar.TabIndex = 1;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // panelDados
            // 
            this.panelDados.AutoSize = true;
            this.panelDados.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelDados.BackColor = Color.White;
            this.panelDados.BorderStyle = BorderStyle.FixedSingle;
            this.panelDados.Controls.Add(this.panelLayoutInterno);
            this.panelDados.Location = new Point(10, 10);
            this.panelDados.Margin = new Padding(0);
            this.panelDados.Name = "panelDados";
            this.panelDados.Padding = new Padding(10);
            this.panelDados.Size = new Size(948, 501);
            this.panelDados.TabIndex = 0;
            // 
            // panelLayoutInterno
            // 
            this.panelLayoutInterno.AutoSize = true;
            this.panelLayoutInterno.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelLayoutInterno.ColumnCount = 2;
            this.panelLayoutInterno.ColumnStyles.Add(new ColumnStyle());
            this.panelLayoutInterno.ColumnStyles.Add(new ColumnStyle());
            this.panelLayoutInterno.Controls.Add(this.panelPrevisto, 1, 2);
            this.panelLayoutInterno.Controls.Add(this.lbDescricaoDoTipoDeManutencao, 1, 1);
            this.panelLayoutInterno.Controls.Add(this.lbDescricaoDoItemDeImobilizado, 1, 0);
            this.panelLayoutInterno.Controls.Add(this.label2, 0, 1);
            this.panelLayoutInterno.Controls.Add(this.panelRealizado, 1, 3);
            this.panelLayoutInterno.Controls.Add(this.lbRealizado, 0, 3);
            this.panelLayoutInterno.Controls.Add(this.lbPrevisto, 0, 2);
            this.panelLayoutInterno.Controls.Add(this.label5, 0, 0);
            this.panelLayoutInterno.Controls.Add(this.label1, 0, 4);
            this.panelLayoutInterno.Controls.Add(this.tbObservacoes, 1, 4);
            this.panelLayoutInterno.Location = new Point(10, 10);
            this.panelLayoutInterno.Name = "panelLayoutInterno";
            this.panelLayoutInterno.RowCount = 5;
            this.panelLayoutInterno.RowStyles.Add(new RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new RowStyle());
            this.panelLayoutInterno.Size = new Size(923, 476);
            this.panelLayoutInterno.TabIndex = 0;
            // 
            // panelPrevisto
            // 
            this.panelPrevisto.AutoSize = true;
            this.panelPrevisto.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelPrevisto.Controls.Add(this.tbDataPrevista);
            this.panelPrevisto.Controls.Add(this.tbHorimetroPrevisto);
            this.panelPrevisto.Controls.Add(this.tbKmPrevisto);
            this.panelPrevisto.Controls.Add(this.lbUnidadePrevista);
            this.panelPrevisto.Location = new Point(123, 54);
            this.panelPrevisto.Margin = new Padding(0);
            this.panelPrevisto.Name = "panelPrevisto";
            this.panelPrevisto.Size = new Size(337, 27);
            this.panelPrevisto.TabIndex = 5;
            // 
            // tbDataPrevista
            // 
            this.tbDataPrevista.Location = new Point(3, 3);
            this.tbDataPrevista.Name = "tbDataPrevista";
            this.tbDataPrevista.Size = new Size(104, 21);
            this.tbDataPrevista.TabIndex = 0;
            // 
            // tbHorimetroPrevisto
            // 
            this.tbHorimetroPrevisto.AllowedDecimalPlaces = 2;
            this.tbHorimetroPrevisto.AllowGroupSeparator = false;
            this.tbHorimetroPrevisto.AllowNegative = false;
            this.tbHorimetroPrevisto.AllowSpace = false;
            this.tbHorimetroPrevisto.CustomFormat = null;
            this.tbHorimetroPrevisto.Location = new Point(113, 3);
            this.tbHorimetroPrevisto.Name = "tbHorimetroPrevisto";
            this.tbHorimetroPrevisto.Size = new Size(58, 21);
            this.tbHorimetroPrevisto.TabIndex = 1;
            this.tbHorimetroPrevisto.Validating += new CancelEventHandler(this.numericTextBox_Validating);
            // 
            // tbKmPrevisto
            // 
            this.tbKmPrevisto.AllowedDecimalPlaces = 2;
            this.tbKmPrevisto.AllowGroupSeparator = false;
            this.tbKmPrevisto.AllowNegative = false;
            this.tbKmPrevisto.AllowSpace = false;
            this.tbKmPrevisto.CustomFormat = null;
            this.tbKmPrevisto.Location = new Point(177, 3);
            this.tbKmPrevisto.Name = "tbKmPrevisto";
            this.tbKmPrevisto.Size = new Size(58, 21);
            this.tbKmPrevisto.TabIndex = 2;
            this.tbKmPrevisto.Validating += new CancelEventHandler(this.numericTextBox_Validating);
            // 
            // lbUnidadePrevista
            // 
            this.lbUnidadePrevista.Anchor = AnchorStyles.Left;
            this.lbUnidadePrevista.AutoSize = true;
            this.lbUnidadePrevista.Location = new Point(241, 7);
            this.lbUnidadePrevista.Name = "lbUnidadePrevista";
            this.lbUnidadePrevista.Size = new Size(93, 13);
            this.lbUnidadePrevista.TabIndex = 3;
            this.lbUnidadePrevista.Text = "lbUnidadePrevista";
            // 
            // lbDescricaoDoTipoDeManutencao
            // 
            this.lbDescricaoDoTipoDeManutencao.Anchor = AnchorStyles.Left;
            this.lbDescricaoDoTipoDeManutencao.AutoSize = true;
            this.lbDescricaoDoTipoDeManutencao.Location = new Point(126, 34);
            this.lbDescricaoDoTipoDeManutencao.Margin = new Padding(3, 7, 3, 7);
            this.lbDescricaoDoTipoDeManutencao.Name = "lbDescricaoDoTipoDeManutencao";
            this.lbDescricaoDoTipoDeManutencao.Size = new Size(166, 13);
            this.lbDescricaoDoTipoDeManutencao.TabIndex = 3;
            this.lbDescricaoDoTipoDeManutencao.Text = "lbDescricaoDoTipoDeManutencao";
            // 
            // lbDescricaoDoItemDeImobilizado
            // 
            this.lbDescricaoDoItemDeImobilizado.Anchor = AnchorStyles.Left;
            this.lbDescricaoDoItemDeImobilizado.AutoSize = true;
            this.lbDescricaoDoItemDeImobilizado.Location = new Point(126, 7);
            this.lbDescricaoDoItemDeImobilizado.Margin = new Padding(3, 7, 3, 7);
            this.lbDescricaoDoItemDeImobilizado.Name = "lbDescricaoDoItemDeImobilizado";
            this.lbDescricaoDoItemDeImobilizado.Size = new Size(162, 13);
            this.lbDescricaoDoItemDeImobilizado.TabIndex = 1;
            this.lbDescricaoDoItemDeImobilizado.Text = "lbDescricaoDoItemDeImobilizado";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(117, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Tipo de manutenção: *";
            // 
            // panelRealizado
            // 
            this.panelRealizado.AutoSize = true;
            this.panelRealizado.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelRealizado.Controls.Add(this.tbDataRealizada);
            this.panelRealizado.Controls.Add(this.tbHorimetroRealizado);
            this.panelRealizado.Controls.Add(this.tbKmRealizado);
            this.panelRealizado.Controls.Add(this.lbUnidadeRealizada);
            this.panelRealizado.Location = new Point(123, 81);
            this.panelRealizado.Margin = new Padding(0);
            this.panelRealizado.Name = "panelRealizado";
            this.panelRealizado.Size = new Size(344, 27);
            this.panelRealizado.TabIndex = 7;
            // 
            // tbDataRealizada
            // 
            this.tbDataRealizada.Location = new Point(3, 3);
            this.tbDataRealizada.Name = "tbDataRealizada";
            this.tbDataRealizada.Size = new Size(104, 21);
            this.tbDataRealizada.TabIndex = 0;
            // 
            // tbHorimetroRealizado
            // 
            this.tbHorimetroRealizado.AllowedDecimalPlaces = 2;
            this.tbHorimetroRealizado.AllowGroupSeparator = false;
            this.tbHorimetroRealizado.AllowNegative = false;
            this.tbHorimetroRealizado.AllowSpace = false;
            this.tbHorimetroRealizado.CustomFormat = null;
            this.tbHorimetroRealizado.Location = new Point(113, 3);
            this.tbHorimetroRealizado.Name = "tbHorimetroRealizado";
            this.tbHorimetroRealizado.Size = new Size(58, 21);
            this.tbHorimetroRealizado.TabIndex = 1;
            this.tbHorimetroRealizado.Validating += new CancelEventHandler(this.numericTextBox_Validating);
            // 
            // tbKmRealizado
            // 
            this.tbKmRealizado.AllowedDecimalPlaces = 2;
            this.tbKmRealizado.AllowGroupSeparator = false;
            this.tbKmRealizado.AllowNegative = false;
            this.tbKmRealizado.AllowSpace = false;
            this.tbKmRealizado.CustomFormat = null;
            this.tbKmRealizado.Location = new Point(177, 3);
            this.tbKmRealizado.Name = "tbKmRealizado";
            this.tbKmRealizado.Size = new Size(58, 21);
            this.tbKmRealizado.TabIndex = 2;
            this.tbKmRealizado.Validating += new CancelEventHandler(this.numericTextBox_Validating);
            // 
            // lbUnidadeRealizada
            // 
            this.lbUnidadeRealizada.Anchor = AnchorStyles.Left;
            this.lbUnidadeRealizada.AutoSize = true;
            this.lbUnidadeRealizada.Location = new Point(241, 7);
            this.lbUnidadeRealizada.Name = "lbUnidadeRealizada";
            this.lbUnidadeRealizada.Size = new Size(100, 13);
            this.lbUnidadeRealizada.TabIndex = 3;
            this.lbUnidadeRealizada.Text = "lbUnidadeRealizada";
            // 
            // lbRealizado
            // 
            this.lbRealizado.Anchor = AnchorStyles.Left;
            this.lbRealizado.AutoSize = true;
            this.lbRealizado.Location = new Point(3, 88);
            this.lbRealizado.Name = "lbRealizado";
            this.lbRealizado.Size = new Size(57, 13);
            this.lbRealizado.TabIndex = 6;
            this.lbRealizado.Text = "Realizado:";
            // 
            // lbPrevisto
            // 
            this.lbPrevisto.Anchor = AnchorStyles.Left;
            this.lbPrevisto.AutoSize = true;
            this.lbPrevisto.Location = new Point(3, 61);
            this.lbPrevisto.Name = "lbPrevisto";
            this.lbPrevisto.Size = new Size(50, 13);
            this.lbPrevisto.TabIndex = 4;
            this.lbPrevisto.Text = "Previsto:";
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(3, 7);
            this.label5.Name = "label5";
            this.label5.Size = new Size(82, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Equipamento: *";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 285);
            this.label1.Name = "label1";
            this.label1.Size = new Size(74, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Observações:";
            // 
            // tbObservacoes
            // 
            this.tbObservacoes.AcceptsReturn = true;
            this.tbObservacoes.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbObservacoes.Location = new Point(126, 111);
            this.tbObservacoes.MaxLength = 1000;
            this.tbObservacoes.Multiline = true;
            this.tbObservacoes.Name = "tbObservacoes";
            this.tbObservacoes.Size = new Size(794, 362);
            this.tbObservacoes.TabIndex = 9;
            this.tbObservacoes.TabStop = false;
            this.toolTip.SetToolTip(this.tbObservacoes, "Observações");
            // 
            // selectedDataGridViewCheckBoxColumn
            // 
            this.selectedDataGridViewCheckBoxColumn.DataPropertyName = "Selected";
            this.selectedDataGridViewCheckBoxColumn.HeaderText = "Selected";
            this.selectedDataGridViewCheckBoxColumn.Name = "selectedDataGridViewCheckBoxColumn";
            this.selectedDataGridViewCheckBoxColumn.Width = 105;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Width = 105;
            // 
            // captionDataGridViewTextBoxColumn
            // 
            this.captionDataGridViewTextBoxColumn.DataPropertyName = "Caption";
            this.captionDataGridViewTextBoxColumn.HeaderText = "Caption";
            this.captionDataGridViewTextBoxColumn.Name = "captionDataGridViewTextBoxColumn";
            this.captionDataGridViewTextBoxColumn.Width = 105;
            // 
            // tagDataGridViewTextBoxColumn
            // 
            this.tagDataGridViewTextBoxColumn.DataPropertyName = "Tag";
            this.tagDataGridViewTextBoxColumn.HeaderText = "Tag";
            this.tagDataGridViewTextBoxColumn.Name = "tagDataGridViewTextBoxColumn";
            this.tagDataGridViewTextBoxColumn.Width = 105;
            // 
            // tagAsIntDataGridViewTextBoxColumn
            // 
            this.tagAsIntDataGridViewTextBoxColumn.DataPropertyName = "TagAsInt";
            this.tagAsIntDataGridViewTextBoxColumn.HeaderText = "TagAsInt";
            this.tagAsIntDataGridViewTextBoxColumn.Name = "tagAsIntDataGridViewTextBoxColumn";
            this.tagAsIntDataGridViewTextBoxColumn.Width = 105;
            // 
            // panelBotoes
            // 
            this.panelBotoes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelBotoes.Controls.Add(this.btCancelar);
            this.panelBotoes.Controls.Add(this.btSalvar);
            this.panelBotoes.FlowDirection = FlowDirection.RightToLeft;
            this.panelBotoes.Location = new Point(10, 511);
            this.panelBotoes.Margin = new Padding(0);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.Size = new Size(948, 33);
            this.panelBotoes.TabIndex = 1;
            // 
            // panelLayoutExterno
            // 
            this.panelLayoutExterno.AutoSize = true;
            this.panelLayoutExterno.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelLayoutExterno.ColumnCount = 1;
            this.panelLayoutExterno.ColumnStyles.Add(new ColumnStyle());
            this.panelLayoutExterno.Controls.Add(this.panelBotoes, 0, 1);
            this.panelLayoutExterno.Controls.Add(this.panelDados, 0, 0);
            this.panelLayoutExterno.Location = new Point(0, 0);
            this.panelLayoutExterno.Name = "panelLayoutExterno";
            this.panelLayoutExterno.Padding = new Padding(10);
            this.panelLayoutExterno.RowCount = 2;
            this.panelLayoutExterno.RowStyles.Add(new RowStyle());
            this.panelLayoutExterno.RowStyles.Add(new RowStyle());
            this.panelLayoutExterno.Size = new Size(968, 554);
            this.panelLayoutExterno.TabIndex = 0;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Domain.selectable.SelectableItem);
            // 
            // ManutencaoAgendadaView
            // 
            this.AcceptButton = this.btSalvar;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new Size(968, 554);
            this.Controls.Add(this.panelLayoutExterno);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(16, 39);
            this.Name = "ManutencaoAgendadaView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "238 - Agenda de manutenções";
            this.Load += new EventHandler(this.view_Load);
            this.panelDados.ResumeLayout(false);
            this.panelDados.PerformLayout();
            this.panelLayoutInterno.ResumeLayout(false);
            this.panelLayoutInterno.PerformLayout();
            this.panelPrevisto.ResumeLayout(false);
            this.panelPrevisto.PerformLayout();
            this.panelRealizado.ResumeLayout(false);
            this.panelRealizado.PerformLayout();
            this.panelBotoes.ResumeLayout(false);
            this.panelLayoutExterno.ResumeLayout(false);
            this.panelLayoutExterno.PerformLayout();
            ((ISupportInitialize)this.bindingSource).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
