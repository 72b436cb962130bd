namespace BriviRix.Views
{
    partial class AgendaDeManutencoesView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgendaDeManutencoesView));
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.btIncluir = new System.Windows.Forms.ToolStripButton();
            this.btAlterar = new System.Windows.Forms.ToolStripButton();
            this.btExcluir = new System.Windows.Forms.ToolStripButton();
            this.btConsultar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btFiltrar = new System.Windows.Forms.ToolStripDropDownButton();
            this.btAtualizar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btExportar = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnExportarParaExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnExportarParaPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnConsultarLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSelecionarColunas = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnAnexarDocumentos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnConsultarAnexos = new System.Windows.Forms.ToolStripMenuItem();
            this.grid = new System.Windows.Forms.DataGridView();
            this.CodigoDeFrota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescricaoDoItemDeImobilizado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeDaCategoriaDeImobilizado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescricaoDoTipoDeManutencao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeDaUnidadeDeNegocio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Atual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Previsto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Realizado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataRealizada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panelFiltros = new System.Windows.Forms.FlowLayoutPanel();
            this.lbCategorias = new GRBase.components.FilterButton();
            this.lbTiposDeManutencao = new GRBase.components.FilterButton();
            this.lbUnidadesDeNegocio = new GRBase.components.FilterButton();
            this.lbPeriodoRealizacao = new GRBase.components.FilterButton();
            this.lbSituacoes = new GRBase.components.FilterButton();
            this.btAdicionarFiltro = new System.Windows.Forms.Button();
            this.panelBotoesDoFiltro = new System.Windows.Forms.FlowLayoutPanel();
            this.btAplicarFiltro = new System.Windows.Forms.Button();
            this.btCancelarFiltro = new System.Windows.Forms.Button();
            this.tbLocalizar = new System.Windows.Forms.TextBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.mnFiltros = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miCategorias = new System.Windows.Forms.ToolStripMenuItem();
            this.miTiposDeManutencao = new System.Windows.Forms.ToolStripMenuItem();
            this.miUnidadesDeNegocio = new System.Windows.Forms.ToolStripMenuItem();
            this.miPeriodoRealizacao = new System.Windows.Forms.ToolStripMenuItem();
            this.miSituacoes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.panelLayout.SuspendLayout();
            this.panelFiltros.SuspendLayout();
            this.panelBotoesDoFiltro.SuspendLayout();
            this.mnFiltros.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.AutoSize = false;
            this.toolBar.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btIncluir,
            this.btAlterar,
            this.btExcluir,
            this.btConsultar,
            this.toolStripSeparator2,
            this.btFiltrar,
            this.btAtualizar,
            this.toolStripSeparator3,
            this.btExportar,
            this.toolStripSeparator4,
            this.toolStripDropDownButton1});
            this.toolBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.MinimumSize = new System.Drawing.Size(0, 50);
            this.toolBar.Name = "toolBar";
            this.toolBar.Padding = new System.Windows.Forms.Padding(4);
            this.toolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolBar.Size = new System.Drawing.Size(998, 50);
            this.toolBar.TabIndex = 1;
            this.toolBar.TabStop = true;
            // 
            // btIncluir
            // 
            this.btIncluir.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btIncluir.Image = global::BriviRix.Properties.Resources.page_white_add;
            this.btIncluir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btIncluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btIncluir.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.btIncluir.Name = "btIncluir";
            this.btIncluir.Size = new System.Drawing.Size(43, 41);
            this.btIncluir.Text = "Incluir";
            this.btIncluir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btIncluir.ToolTipText = "Incluir (Ins)";
            this.btIncluir.Click += new System.EventHandler(this.btIncluir_Click);
            // 
            // btAlterar
            // 
            this.btAlterar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btAlterar.Image = global::BriviRix.Properties.Resources.page_white_edit;
            this.btAlterar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btAlterar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAlterar.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.btAlterar.Name = "btAlterar";
            this.btAlterar.Size = new System.Drawing.Size(45, 41);
            this.btAlterar.Text = "Alterar";
            this.btAlterar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btAlterar.ToolTipText = "Alterar (F2)";
            this.btAlterar.Click += new System.EventHandler(this.btAlterar_Click);
            // 
            // btExcluir
            // 
            this.btExcluir.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btExcluir.Image = global::BriviRix.Properties.Resources.page_white_delete;
            this.btExcluir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btExcluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExcluir.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.btExcluir.Name = "btExcluir";
            this.btExcluir.Size = new System.Drawing.Size(44, 41);
            this.btExcluir.Text = "Excluir";
            this.btExcluir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btExcluir.ToolTipText = "Excluir (Del)";
            this.btExcluir.Click += new System.EventHandler(this.btExcluir_Click);
            // 
            // btConsultar
            // 
            this.btConsultar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btConsultar.Image = global::BriviRix.Properties.Resources.page_white_find;
            this.btConsultar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btConsultar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btConsultar.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.btConsultar.Name = "btConsultar";
            this.btConsultar.Size = new System.Drawing.Size(61, 41);
            this.btConsultar.Text = "Consultar";
            this.btConsultar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btConsultar.Click += new System.EventHandler(this.btConsultar_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 41);
            // 
            // btFiltrar
            // 
            this.btFiltrar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btFiltrar.Image = global::BriviRix.Properties.Resources.filter;
            this.btFiltrar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btFiltrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btFiltrar.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.btFiltrar.Name = "btFiltrar";
            this.btFiltrar.Size = new System.Drawing.Size(50, 41);
            this.btFiltrar.Text = "Filtrar";
            this.btFiltrar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btFiltrar.ToolTipText = "Filtrar";
            this.btFiltrar.DropDownOpening += new System.EventHandler(this.btFiltrar_DropDownOpening);
            this.btFiltrar.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.btFiltrar_DropDownItemClicked);
            // 
            // btAtualizar
            // 
            this.btAtualizar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btAtualizar.Image = global::BriviRix.Properties.Resources.atualizar;
            this.btAtualizar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btAtualizar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAtualizar.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.btAtualizar.Name = "btAtualizar";
            this.btAtualizar.Size = new System.Drawing.Size(56, 41);
            this.btAtualizar.Text = "Atualizar";
            this.btAtualizar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btAtualizar.ToolTipText = "Atualizar (F5)";
            this.btAtualizar.Click += new System.EventHandler(this.btAtualizar_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 41);
            // 
            // btExportar
            // 
            this.btExportar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnExportarParaExcel,
            this.mnExportarParaPdf});
            this.btExportar.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExportar.Image = global::BriviRix.Properties.Resources.baseline_get_app_black_18dp;
            this.btExportar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btExportar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btExportar.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.btExportar.Name = "btExportar";
            this.btExportar.Size = new System.Drawing.Size(63, 41);
            this.btExportar.Text = "Exportar";
            this.btExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // mnExportarParaExcel
            // 
            this.mnExportarParaExcel.Image = global::BriviRix.Properties.Resources.page_white_excel;
            this.mnExportarParaExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnExportarParaExcel.Name = "mnExportarParaExcel";
            this.mnExportarParaExcel.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.mnExportarParaExcel.Size = new System.Drawing.Size(118, 22);
            this.mnExportarParaExcel.Text = "Excel";
            this.mnExportarParaExcel.Click += new System.EventHandler(this.mnExportarParaExcel_Click);
            // 
            // mnExportarParaPdf
            // 
            this.mnExportarParaPdf.Image = global::BriviRix.Properties.Resources.page_white_acrobat;
            this.mnExportarParaPdf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnExportarParaPdf.Name = "mnExportarParaPdf";
            this.mnExportarParaPdf.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.mnExportarParaPdf.Size = new System.Drawing.Size(118, 22);
            this.mnExportarParaPdf.Text = "Pdf";
            this.mnExportarParaPdf.Click += new System.EventHandler(this.mnExportarParaPdf_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnConsultarLog,
            this.mnSelecionarColunas,
            this.toolStripSeparator1,
            this.mnAnexarDocumentos,
            this.mnConsultarAnexos});
            this.toolStripDropDownButton1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStripDropDownButton1.Image = global::BriviRix.Properties.Resources.baseline_menu_black_18dp;
            this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(84, 41);
            this.toolStripDropDownButton1.Text = "Mais opções";
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripDropDownButton1.ToolTipText = "Mais Ações";
            // 
            // mnConsultarLog
            // 
            this.mnConsultarLog.Image = global::BriviRix.Properties.Resources.script;
            this.mnConsultarLog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnConsultarLog.Name = "mnConsultarLog";
            this.mnConsultarLog.Size = new System.Drawing.Size(182, 22);
            this.mnConsultarLog.Text = "Consultar log...";
            this.mnConsultarLog.Click += new System.EventHandler(this.mnConsultarLog_Click);
            // 
            // mnSelecionarColunas
            // 
            this.mnSelecionarColunas.Image = global::BriviRix.Properties.Resources.text_columns;
            this.mnSelecionarColunas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnSelecionarColunas.Name = "mnSelecionarColunas";
            this.mnSelecionarColunas.Size = new System.Drawing.Size(182, 22);
            this.mnSelecionarColunas.Text = "Selecionar Colunas...";
            this.mnSelecionarColunas.Click += new System.EventHandler(this.mnSelecionarColunas_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
            // 
            // mnAnexarDocumentos
            // 
            this.mnAnexarDocumentos.Image = global::BriviRix.Properties.Resources.attach;
            this.mnAnexarDocumentos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnAnexarDocumentos.Name = "mnAnexarDocumentos";
            this.mnAnexarDocumentos.Size = new System.Drawing.Size(182, 22);
            this.mnAnexarDocumentos.Text = "Anexar documento(s)";
            this.mnAnexarDocumentos.Click += new System.EventHandler(this.mnAnexarDocumentos_Click);
            // 
            // mnConsultarAnexos
            // 
            this.mnConsultarAnexos.Image = global::BriviRix.Properties.Resources.page_attach;
            this.mnConsultarAnexos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnConsultarAnexos.Name = "mnConsultarAnexos";
            this.mnConsultarAnexos.Size = new System.Drawing.Size(182, 22);
            this.mnConsultarAnexos.Text = "Consultar anexos";
            this.mnConsultarAnexos.Click += new System.EventHandler(this.mnConsultarAnexos_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeight = 32;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodigoDeFrota,
            this.DescricaoDoItemDeImobilizado,
            this.NomeDaCategoriaDeImobilizado,
            this.DescricaoDoTipoDeManutencao,
            this.NomeDaUnidadeDeNegocio,
            this.Atual,
            this.Previsto,
            this.Realizado,
            this.DataRealizada});
            this.grid.DataSource = this.bindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.grid.Location = new System.Drawing.Point(3, 33);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowHeadersWidth = 51;
            this.grid.RowTemplate.Height = 18;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.ShowCellToolTips = false;
            this.grid.ShowEditingIcon = false;
            this.grid.Size = new System.Drawing.Size(992, 315);
            this.grid.StandardTab = true;
            this.grid.TabIndex = 0;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
            // 
            // CodigoDeFrota
            // 
            this.CodigoDeFrota.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CodigoDeFrota.DataPropertyName = "CodigoDeFrota";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CodigoDeFrota.DefaultCellStyle = dataGridViewCellStyle3;
            this.CodigoDeFrota.HeaderText = "Codigo de Frota";
            this.CodigoDeFrota.MinimumWidth = 6;
            this.CodigoDeFrota.Name = "CodigoDeFrota";
            this.CodigoDeFrota.ReadOnly = true;
            this.CodigoDeFrota.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodigoDeFrota.Width = 58;
            // 
            // DescricaoDoItemDeImobilizado
            // 
            this.DescricaoDoItemDeImobilizado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DescricaoDoItemDeImobilizado.DataPropertyName = "DescricaoDoItemDeImobilizado";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.DescricaoDoItemDeImobilizado.DefaultCellStyle = dataGridViewCellStyle4;
            this.DescricaoDoItemDeImobilizado.HeaderText = "Item";
            this.DescricaoDoItemDeImobilizado.MinimumWidth = 6;
            this.DescricaoDoItemDeImobilizado.Name = "DescricaoDoItemDeImobilizado";
            this.DescricaoDoItemDeImobilizado.ReadOnly = true;
            this.DescricaoDoItemDeImobilizado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DescricaoDoItemDeImobilizado.Width = 35;
            // 
            // NomeDaCategoriaDeImobilizado
            // 
            this.NomeDaCategoriaDeImobilizado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NomeDaCategoriaDeImobilizado.DataPropertyName = "NomeDaCategoriaDeImobilizado";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.NomeDaCategoriaDeImobilizado.DefaultCellStyle = dataGridViewCellStyle5;
            this.NomeDaCategoriaDeImobilizado.HeaderText = "Categoria";
            this.NomeDaCategoriaDeImobilizado.MinimumWidth = 6;
            this.NomeDaCategoriaDeImobilizado.Name = "NomeDaCategoriaDeImobilizado";
            this.NomeDaCategoriaDeImobilizado.ReadOnly = true;
            this.NomeDaCategoriaDeImobilizado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NomeDaCategoriaDeImobilizado.Width = 60;
            // 
            // DescricaoDoTipoDeManutencao
            // 
            this.DescricaoDoTipoDeManutencao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DescricaoDoTipoDeManutencao.DataPropertyName = "DescricaoDoTipoDeManutencao";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.DescricaoDoTipoDeManutencao.DefaultCellStyle = dataGridViewCellStyle6;
            this.DescricaoDoTipoDeManutencao.HeaderText = "Tipo de Manutenção";
            this.DescricaoDoTipoDeManutencao.MinimumWidth = 6;
            this.DescricaoDoTipoDeManutencao.Name = "DescricaoDoTipoDeManutencao";
            this.DescricaoDoTipoDeManutencao.ReadOnly = true;
            this.DescricaoDoTipoDeManutencao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DescricaoDoTipoDeManutencao.Width = 99;
            // 
            // NomeDaUnidadeDeNegocio
            // 
            this.NomeDaUnidadeDeNegocio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NomeDaUnidadeDeNegocio.DataPropertyName = "NomeDaUnidadeDeNegocio";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.NomeDaUnidadeDeNegocio.DefaultCellStyle = dataGridViewCellStyle7;
            this.NomeDaUnidadeDeNegocio.HeaderText = "Unidade de Negócio";
            this.NomeDaUnidadeDeNegocio.MinimumWidth = 6;
            this.NomeDaUnidadeDeNegocio.Name = "NomeDaUnidadeDeNegocio";
            this.NomeDaUnidadeDeNegocio.ReadOnly = true;
            this.NomeDaUnidadeDeNegocio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NomeDaUnidadeDeNegocio.Width = 97;
            // 
            // Atual
            // 
            this.Atual.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Atual.DataPropertyName = "Atual";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Atual.DefaultCellStyle = dataGridViewCellStyle8;
            this.Atual.HeaderText = "Atual";
            this.Atual.MinimumWidth = 6;
            this.Atual.Name = "Atual";
            this.Atual.ReadOnly = true;
            this.Atual.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Atual.Width = 120;
            // 
            // Previsto
            // 
            this.Previsto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Previsto.DataPropertyName = "Previsto";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Previsto.DefaultCellStyle = dataGridViewCellStyle9;
            this.Previsto.HeaderText = "Previsto";
            this.Previsto.MinimumWidth = 6;
            this.Previsto.Name = "Previsto";
            this.Previsto.ReadOnly = true;
            this.Previsto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Previsto.Width = 120;
            // 
            // Realizado
            // 
            this.Realizado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Realizado.DataPropertyName = "Realizado";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Realizado.DefaultCellStyle = dataGridViewCellStyle10;
            this.Realizado.HeaderText = "Realizado";
            this.Realizado.MinimumWidth = 6;
            this.Realizado.Name = "Realizado";
            this.Realizado.ReadOnly = true;
            this.Realizado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Realizado.Width = 120;
            // 
            // DataRealizada
            // 
            this.DataRealizada.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DataRealizada.DataPropertyName = "DataRealizada";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Format = "dd/MM/yyyy";
            this.DataRealizada.DefaultCellStyle = dataGridViewCellStyle11;
            this.DataRealizada.HeaderText = "Data_Realização";
            this.DataRealizada.MinimumWidth = 6;
            this.DataRealizada.Name = "DataRealizada";
            this.DataRealizada.ReadOnly = true;
            this.DataRealizada.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataRealizada.Width = 125;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BriviRix.ViewModels.AgendaDeManutencoesViewModel.ItemVM);
            // 
            // panelLayout
            // 
            this.panelLayout.ColumnCount = 1;
            this.panelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelLayout.Controls.Add(this.panelFiltros, 0, 0);
            this.panelLayout.Controls.Add(this.grid, 0, 1);
            this.panelLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLayout.Location = new System.Drawing.Point(0, 50);
            this.panelLayout.Name = "panelLayout";
            this.panelLayout.RowCount = 2;
            this.panelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelLayout.Size = new System.Drawing.Size(998, 339);
            this.panelLayout.TabIndex = 4;
            // 
            // panelFiltros
            // 
            this.panelFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFiltros.AutoSize = true;
            this.panelFiltros.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFiltros.Controls.Add(this.lbCategorias);
            this.panelFiltros.Controls.Add(this.lbTiposDeManutencao);
            this.panelFiltros.Controls.Add(this.lbUnidadesDeNegocio);
            this.panelFiltros.Controls.Add(this.lbPeriodoRealizacao);
            this.panelFiltros.Controls.Add(this.lbSituacoes);
            this.panelFiltros.Controls.Add(this.btAdicionarFiltro);
            this.panelFiltros.Controls.Add(this.panelBotoesDoFiltro);
            this.panelFiltros.Location = new System.Drawing.Point(0, 0);
            this.panelFiltros.Margin = new System.Windows.Forms.Padding(0);
            this.panelFiltros.Name = "panelFiltros";
            this.panelFiltros.Size = new System.Drawing.Size(998, 30);
            this.panelFiltros.TabIndex = 13;
            // 
            // lbCategorias
            // 
            this.lbCategorias.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCategorias.AutoSize = true;
            this.lbCategorias.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lbCategorias.Location = new System.Drawing.Point(0, 0);
            this.lbCategorias.Margin = new System.Windows.Forms.Padding(0);
            this.lbCategorias.Name = "lbCategorias";
            this.lbCategorias.Size = new System.Drawing.Size(73, 30);
            this.lbCategorias.TabIndex = 16;
            this.lbCategorias.TextClick += new GRBase.components.FilterButton.TextClickHandler(this.lbCategorias_TextClick);
            this.lbCategorias.CloseIconClick += new GRBase.components.FilterButton.CloseIconClickHandler(this.lbCategorias_CloseIconClick);
            // 
            // lbTiposDeManutencao
            // 
            this.lbTiposDeManutencao.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTiposDeManutencao.AutoSize = true;
            this.lbTiposDeManutencao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lbTiposDeManutencao.Location = new System.Drawing.Point(73, 0);
            this.lbTiposDeManutencao.Margin = new System.Windows.Forms.Padding(0);
            this.lbTiposDeManutencao.Name = "lbTiposDeManutencao";
            this.lbTiposDeManutencao.Size = new System.Drawing.Size(73, 30);
            this.lbTiposDeManutencao.TabIndex = 15;
            this.lbTiposDeManutencao.TextClick += new GRBase.components.FilterButton.TextClickHandler(this.lbTiposDeManutencao_TextClick);
            this.lbTiposDeManutencao.CloseIconClick += new GRBase.components.FilterButton.CloseIconClickHandler(this.lbTiposDeManutencao_CloseIconClick);
            // 
            // lbUnidadesDeNegocio
            // 
            this.lbUnidadesDeNegocio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbUnidadesDeNegocio.AutoSize = true;
            this.lbUnidadesDeNegocio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lbUnidadesDeNegocio.Location = new System.Drawing.Point(146, 0);
            this.lbUnidadesDeNegocio.Margin = new System.Windows.Forms.Padding(0);
            this.lbUnidadesDeNegocio.Name = "lbUnidadesDeNegocio";
            this.lbUnidadesDeNegocio.Size = new System.Drawing.Size(73, 30);
            this.lbUnidadesDeNegocio.TabIndex = 18;
            this.lbUnidadesDeNegocio.TextClick += new GRBase.components.FilterButton.TextClickHandler(this.lbUnidadesDeNegocio_TextClick);
            this.lbUnidadesDeNegocio.CloseIconClick += new GRBase.components.FilterButton.CloseIconClickHandler(this.lbUnidadesDeNegocio_CloseIconClick);
            // 
            // lbPeriodoRealizacao
            // 
            this.lbPeriodoRealizacao.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbPeriodoRealizacao.AutoSize = true;
            this.lbPeriodoRealizacao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lbPeriodoRealizacao.Location = new System.Drawing.Point(219, 0);
            this.lbPeriodoRealizacao.Margin = new System.Windows.Forms.Padding(0);
            this.lbPeriodoRealizacao.Name = "lbPeriodoRealizacao";
            this.lbPeriodoRealizacao.Size = new System.Drawing.Size(73, 30);
            this.lbPeriodoRealizacao.TabIndex = 19;
            this.lbPeriodoRealizacao.TextClick += new GRBase.components.FilterButton.TextClickHandler(this.lbPeriodoRealizacao_TextClick);
            this.lbPeriodoRealizacao.CloseIconClick += new GRBase.components.FilterButton.CloseIconClickHandler(this.lbPeriodoRealizacao_CloseIconClick);
            // 
            // lbSituacoes
            // 
            this.lbSituacoes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSituacoes.AutoSize = true;
            this.lbSituacoes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lbSituacoes.Location = new System.Drawing.Point(292, 0);
            this.lbSituacoes.Margin = new System.Windows.Forms.Padding(0);
            this.lbSituacoes.Name = "lbSituacoes";
            this.lbSituacoes.Size = new System.Drawing.Size(73, 30);
            this.lbSituacoes.TabIndex = 20;
            this.lbSituacoes.TextClick += new GRBase.components.FilterButton.TextClickHandler(this.lbSituacoes_TextClick);
            this.lbSituacoes.CloseIconClick += new GRBase.components.FilterButton.CloseIconClickHandler(this.lbSituacoes_CloseIconClick);
            // 
            // btAdicionarFiltro
            // 
            this.btAdicionarFiltro.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btAdicionarFiltro.AutoSize = true;
            this.btAdicionarFiltro.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btAdicionarFiltro.FlatAppearance.BorderSize = 0;
            this.btAdicionarFiltro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAdicionarFiltro.Image = global::BriviRix.Properties.Resources.filter;
            this.btAdicionarFiltro.Location = new System.Drawing.Point(368, 4);
            this.btAdicionarFiltro.Name = "btAdicionarFiltro";
            this.btAdicionarFiltro.Size = new System.Drawing.Size(22, 22);
            this.btAdicionarFiltro.TabIndex = 1;
            this.btAdicionarFiltro.UseVisualStyleBackColor = true;
            this.btAdicionarFiltro.Click += new System.EventHandler(this.btAdicionarFiltro_Click);
            // 
            // panelBotoesDoFiltro
            // 
            this.panelBotoesDoFiltro.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelBotoesDoFiltro.AutoSize = true;
            this.panelBotoesDoFiltro.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBotoesDoFiltro.Controls.Add(this.btAplicarFiltro);
            this.panelBotoesDoFiltro.Controls.Add(this.btCancelarFiltro);
            this.panelBotoesDoFiltro.Location = new System.Drawing.Point(393, 0);
            this.panelBotoesDoFiltro.Margin = new System.Windows.Forms.Padding(0);
            this.panelBotoesDoFiltro.Name = "panelBotoesDoFiltro";
            this.panelBotoesDoFiltro.Size = new System.Drawing.Size(117, 29);
            this.panelBotoesDoFiltro.TabIndex = 4;
            this.panelBotoesDoFiltro.WrapContents = false;
            // 
            // btAplicarFiltro
            // 
            this.btAplicarFiltro.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btAplicarFiltro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAplicarFiltro.ForeColor = System.Drawing.Color.White;
            this.btAplicarFiltro.Location = new System.Drawing.Point(3, 3);
            this.btAplicarFiltro.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.btAplicarFiltro.Name = "btAplicarFiltro";
            this.btAplicarFiltro.Size = new System.Drawing.Size(49, 23);
            this.btAplicarFiltro.TabIndex = 0;
            this.btAplicarFiltro.Text = "Ok";
            this.btAplicarFiltro.UseVisualStyleBackColor = false;
            this.btAplicarFiltro.Click += new System.EventHandler(this.btAplicarFiltro_Click);
            // 
            // btCancelarFiltro
            // 
            this.btCancelarFiltro.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btCancelarFiltro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancelarFiltro.ForeColor = System.Drawing.Color.White;
            this.btCancelarFiltro.Location = new System.Drawing.Point(54, 3);
            this.btCancelarFiltro.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btCancelarFiltro.Name = "btCancelarFiltro";
            this.btCancelarFiltro.Size = new System.Drawing.Size(60, 23);
            this.btCancelarFiltro.TabIndex = 1;
            this.btCancelarFiltro.Text = "Cancelar";
            this.btCancelarFiltro.UseVisualStyleBackColor = false;
            this.btCancelarFiltro.Click += new System.EventHandler(this.btCancelarFiltro_Click);
            // 
            // tbLocalizar
            // 
            this.tbLocalizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLocalizar.Location = new System.Drawing.Point(761, 15);
            this.tbLocalizar.Name = "tbLocalizar";
            this.tbLocalizar.Size = new System.Drawing.Size(234, 21);
            this.tbLocalizar.TabIndex = 8;
            this.tbLocalizar.TabStop = false;
            this.tbLocalizar.TextChanged += new System.EventHandler(this.tbLocalizar_TextChanged);
            this.tbLocalizar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLocalizar_KeyDown);
            // 
            // imageList
            // 
            this.imageList.Images.Add(global::BriviRix.Properties.Resources.filter);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "filter.png");
            // 
            // timer
            // 
            this.timer.Interval = 750;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label1.Location = new System.Drawing.Point(703, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Localizar:";
            // 
            // mnFiltros
            // 
            this.mnFiltros.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnFiltros.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCategorias,
            this.miTiposDeManutencao,
            this.miUnidadesDeNegocio,
            this.miPeriodoRealizacao,
            this.miSituacoes});
            this.mnFiltros.Name = "mnAcoes";
            this.mnFiltros.Size = new System.Drawing.Size(190, 114);
            this.mnFiltros.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnFiltros_ItemClicked);
            // 
            // miCategorias
            // 
            this.miCategorias.Name = "miCategorias";
            this.miCategorias.Size = new System.Drawing.Size(189, 22);
            this.miCategorias.Text = "Categorias";
            // 
            // miTiposDeManutencao
            // 
            this.miTiposDeManutencao.Name = "miTiposDeManutencao";
            this.miTiposDeManutencao.Size = new System.Drawing.Size(189, 22);
            this.miTiposDeManutencao.Text = "Tipos de manutenção";
            // 
            // miUnidadesDeNegocio
            // 
            this.miUnidadesDeNegocio.Name = "miUnidadesDeNegocio";
            this.miUnidadesDeNegocio.Size = new System.Drawing.Size(189, 22);
            this.miUnidadesDeNegocio.Text = "Unidades de negócio";
            // 
            // miPeriodoRealizacao
            // 
            this.miPeriodoRealizacao.Name = "miPeriodoRealizacao";
            this.miPeriodoRealizacao.Size = new System.Drawing.Size(189, 22);
            this.miPeriodoRealizacao.Text = "Período de realização";
            // 
            // miSituacoes
            // 
            this.miSituacoes.Name = "miSituacoes";
            this.miSituacoes.Size = new System.Drawing.Size(189, 22);
            this.miSituacoes.Text = "Situações";
            // 
            // AgendaDeManutencoesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 389);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbLocalizar);
            this.Controls.Add(this.panelLayout);
            this.Controls.Add(this.toolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "AgendaDeManutencoesView";
            this.Text = "238 - Agenda de manutenções";
            this.Load += new System.EventHandler(this.view_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.view_KeyDown);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.panelLayout.ResumeLayout(false);
            this.panelLayout.PerformLayout();
            this.panelFiltros.ResumeLayout(false);
            this.panelFiltros.PerformLayout();
            this.panelBotoesDoFiltro.ResumeLayout(false);
            this.mnFiltros.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton btAlterar;
        private System.Windows.Forms.ToolStripDropDownButton btFiltrar;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.ToolStripButton btIncluir;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.ToolStripButton btExcluir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btConsultar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TableLayoutPanel panelLayout;
        private System.Windows.Forms.TextBox tbLocalizar;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoDeFrota;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescricaoDoItemDeImobilizado;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeDaCategoriaDeImobilizado;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescricaoDoTipoDeManutencao;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeDaUnidadeDeNegocio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Atual;
        private System.Windows.Forms.DataGridViewTextBoxColumn Previsto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Realizado;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataRealizada;
        private System.Windows.Forms.FlowLayoutPanel panelFiltros;
        private GRBase.components.FilterButton lbCategorias;
        private GRBase.components.FilterButton lbTiposDeManutencao;
        private GRBase.components.FilterButton lbUnidadesDeNegocio;
        private GRBase.components.FilterButton lbPeriodoRealizacao;
        private GRBase.components.FilterButton lbSituacoes;
        private System.Windows.Forms.Button btAdicionarFiltro;
        private System.Windows.Forms.FlowLayoutPanel panelBotoesDoFiltro;
        private System.Windows.Forms.Button btAplicarFiltro;
        private System.Windows.Forms.Button btCancelarFiltro;
        private System.Windows.Forms.ContextMenuStrip mnFiltros;
        private System.Windows.Forms.ToolStripMenuItem miCategorias;
        private System.Windows.Forms.ToolStripMenuItem miTiposDeManutencao;
        private System.Windows.Forms.ToolStripMenuItem miUnidadesDeNegocio;
        private System.Windows.Forms.ToolStripMenuItem miPeriodoRealizacao;
        private System.Windows.Forms.ToolStripMenuItem miSituacoes;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem mnSelecionarColunas;
        private System.Windows.Forms.ToolStripMenuItem mnConsultarLog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnAnexarDocumentos;
        private System.Windows.Forms.ToolStripMenuItem mnConsultarAnexos;
        private System.Windows.Forms.ToolStripDropDownButton btExportar;
        private System.Windows.Forms.ToolStripMenuItem mnExportarParaExcel;
        private System.Windows.Forms.ToolStripMenuItem mnExportarParaPdf;
        private System.Windows.Forms.ToolStripButton btAtualizar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
