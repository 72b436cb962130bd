namespace BriviRix
{
    partial class FConsumoDeCombustivel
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FConsumoDeCombustivel));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.grid = new System.Windows.Forms.DataGridView();
            this.consumoDeCombustivelDTOBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.btConsultarHistoricoHorimetroOdometro = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btFiltrar = new System.Windows.Forms.ToolStripDropDownButton();
            this.btAtualizar = new System.Windows.Forms.ToolStripButton();
            this.btSelecionarColunas = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btExportar = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnExportarParaExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnExportarParaPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.tbDataInicial = new GRBase.components.DateTextBox();
            this.tbDataFinal = new GRBase.components.DateTextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.NomeDaCategoriaDeImobilizado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeDoItemDeImobilizado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodigoDeFrota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeDaFazenda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Consumo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValorTotalConsumo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HorimetroOdometroInicial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HorimetroOdometroFinal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trabalho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnidadeDeTrabalho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConsumoMedio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RendimentoMedio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consumoDeCombustivelDTOBindingSource)).BeginInit();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.Images.Add(global::BriviRix.Properties.Resources.filter);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "filter.png");
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AllowUserToResizeRows = false;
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
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NomeDaCategoriaDeImobilizado,
            this.NomeDoItemDeImobilizado,
            this.CodigoDeFrota,
            this.NomeDaFazenda,
            this.Consumo,
            this.ValorTotalConsumo,
            this.HorimetroOdometroInicial,
            this.HorimetroOdometroFinal,
            this.Trabalho,
            this.UnidadeDeTrabalho,
            this.ConsumoMedio,
            this.RendimentoMedio});
            this.grid.DataSource = this.consumoDeCombustivelDTOBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.GridColor = System.Drawing.SystemColors.ControlLight;
            this.grid.Location = new System.Drawing.Point(0, 50);
            this.grid.Margin = new System.Windows.Forms.Padding(0);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowHeadersWidth = 51;
            this.grid.RowTemplate.Height = 18;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.ShowCellToolTips = false;
            this.grid.ShowEditingIcon = false;
            this.grid.Size = new System.Drawing.Size(1294, 351);
            this.grid.StandardTab = true;
            this.grid.TabIndex = 6;
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_CellPainting);
            this.grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
            // 
            // consumoDeCombustivelDTOBindingSource
            // 
            this.consumoDeCombustivelDTOBindingSource.DataSource = typeof(DataTransfer.DTO.ConsumoDeCombustivelDTO);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label2.Location = new System.Drawing.Point(1107, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "a";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label1.Location = new System.Drawing.Point(940, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Período:";
            // 
            // toolBar
            // 
            this.toolBar.AutoSize = false;
            this.toolBar.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btConsultarHistoricoHorimetroOdometro,
            this.toolStripSeparator1,
            this.btFiltrar,
            this.btAtualizar,
            this.btSelecionarColunas,
            this.toolStripSeparator3,
            this.btExportar});
            this.toolBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.MinimumSize = new System.Drawing.Size(0, 50);
            this.toolBar.Name = "toolBar";
            this.toolBar.Padding = new System.Windows.Forms.Padding(4);
            this.toolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolBar.Size = new System.Drawing.Size(1294, 50);
            this.toolBar.TabIndex = 0;
            this.toolBar.TabStop = true;
            // 
            // btConsultarHistoricoHorimetroOdometro
            // 
            this.btConsultarHistoricoHorimetroOdometro.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btConsultarHistoricoHorimetroOdometro.Image = ((System.Drawing.Image)(resources.GetObject("btConsultarHistoricoHorimetroOdometro.Image")));
            this.btConsultarHistoricoHorimetroOdometro.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btConsultarHistoricoHorimetroOdometro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btConsultarHistoricoHorimetroOdometro.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.btConsultarHistoricoHorimetroOdometro.Name = "btConsultarHistoricoHorimetroOdometro";
            this.btConsultarHistoricoHorimetroOdometro.Size = new System.Drawing.Size(60, 41);
            this.btConsultarHistoricoHorimetroOdometro.Text = "Histórico ";
            this.btConsultarHistoricoHorimetroOdometro.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btConsultarHistoricoHorimetroOdometro.ToolTipText = "Consultar histórico de horímetro/odômetro";
            this.btConsultarHistoricoHorimetroOdometro.Click += new System.EventHandler(this.btConsultarHistoricoHorimetroOdometro_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 42);
            // 
            // btFiltrar
            // 
            this.btFiltrar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btFiltrar.Image = ((System.Drawing.Image)(resources.GetObject("btFiltrar.Image")));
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
            this.btAtualizar.Image = ((System.Drawing.Image)(resources.GetObject("btAtualizar.Image")));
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
            // btSelecionarColunas
            // 
            this.btSelecionarColunas.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btSelecionarColunas.Image = ((System.Drawing.Image)(resources.GetObject("btSelecionarColunas.Image")));
            this.btSelecionarColunas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btSelecionarColunas.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSelecionarColunas.Margin = new System.Windows.Forms.Padding(0, 1, 4, 0);
            this.btSelecionarColunas.Name = "btSelecionarColunas";
            this.btSelecionarColunas.Size = new System.Drawing.Size(107, 41);
            this.btSelecionarColunas.Text = "Selecionar colunas";
            this.btSelecionarColunas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btSelecionarColunas.ToolTipText = "Selecionar Colunas";
            this.btSelecionarColunas.Click += new System.EventHandler(this.btSelecionarColunas_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 42);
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
            // tbDataInicial
            // 
            this.tbDataInicial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDataInicial.Location = new System.Drawing.Point(993, 15);
            this.tbDataInicial.Margin = new System.Windows.Forms.Padding(4);
            this.tbDataInicial.Name = "tbDataInicial";
            this.tbDataInicial.Size = new System.Drawing.Size(104, 21);
            this.tbDataInicial.TabIndex = 2;
            // 
            // tbDataFinal
            // 
            this.tbDataFinal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDataFinal.Location = new System.Drawing.Point(1126, 15);
            this.tbDataFinal.Margin = new System.Windows.Forms.Padding(4);
            this.tbDataFinal.Name = "tbDataFinal";
            this.tbDataFinal.Size = new System.Drawing.Size(104, 21);
            this.tbDataFinal.TabIndex = 4;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOk.ForeColor = System.Drawing.Color.White;
            this.btOk.Location = new System.Drawing.Point(1235, 14);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(58, 23);
            this.btOk.TabIndex = 5;
            this.btOk.Text = "Ok";
            this.btOk.UseVisualStyleBackColor = false;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // NomeDaCategoriaDeImobilizado
            // 
            this.NomeDaCategoriaDeImobilizado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NomeDaCategoriaDeImobilizado.DataPropertyName = "NomeDaCategoriaDeImobilizado";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.NomeDaCategoriaDeImobilizado.DefaultCellStyle = dataGridViewCellStyle3;
            this.NomeDaCategoriaDeImobilizado.HeaderText = "Categoria";
            this.NomeDaCategoriaDeImobilizado.MinimumWidth = 6;
            this.NomeDaCategoriaDeImobilizado.Name = "NomeDaCategoriaDeImobilizado";
            this.NomeDaCategoriaDeImobilizado.ReadOnly = true;
            this.NomeDaCategoriaDeImobilizado.Width = 79;
            // 
            // NomeDoItemDeImobilizado
            // 
            this.NomeDoItemDeImobilizado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NomeDoItemDeImobilizado.DataPropertyName = "NomeDoItemDeImobilizado";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.NomeDoItemDeImobilizado.DefaultCellStyle = dataGridViewCellStyle4;
            this.NomeDoItemDeImobilizado.HeaderText = "Veículo/Máquina";
            this.NomeDoItemDeImobilizado.MinimumWidth = 6;
            this.NomeDoItemDeImobilizado.Name = "NomeDoItemDeImobilizado";
            this.NomeDoItemDeImobilizado.ReadOnly = true;
            this.NomeDoItemDeImobilizado.Width = 109;
            // 
            // CodigoDeFrota
            // 
            this.CodigoDeFrota.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CodigoDeFrota.DataPropertyName = "CodigoDeFrota";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CodigoDeFrota.DefaultCellStyle = dataGridViewCellStyle5;
            this.CodigoDeFrota.HeaderText = "Nr. Frota";
            this.CodigoDeFrota.MinimumWidth = 6;
            this.CodigoDeFrota.Name = "CodigoDeFrota";
            this.CodigoDeFrota.ReadOnly = true;
            this.CodigoDeFrota.Width = 76;
            // 
            // NomeDaFazenda
            // 
            this.NomeDaFazenda.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NomeDaFazenda.DataPropertyName = "NomeDaFazenda";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.NomeDaFazenda.DefaultCellStyle = dataGridViewCellStyle6;
            this.NomeDaFazenda.HeaderText = "Fazenda";
            this.NomeDaFazenda.MinimumWidth = 6;
            this.NomeDaFazenda.Name = "NomeDaFazenda";
            this.NomeDaFazenda.ReadOnly = true;
            this.NomeDaFazenda.Width = 73;
            // 
            // Consumo
            // 
            this.Consumo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Consumo.DataPropertyName = "Consumo";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.Consumo.DefaultCellStyle = dataGridViewCellStyle7;
            this.Consumo.HeaderText = "Consumo_Total_(l)";
            this.Consumo.MinimumWidth = 6;
            this.Consumo.Name = "Consumo";
            this.Consumo.ReadOnly = true;
            this.Consumo.Width = 80;
            // 
            // ValorTotalConsumo
            // 
            this.ValorTotalConsumo.DataPropertyName = "ValorTotalConsumo";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "#,##0.00";
            dataGridViewCellStyle8.NullValue = null;
            this.ValorTotalConsumo.DefaultCellStyle = dataGridViewCellStyle8;
            this.ValorTotalConsumo.HeaderText = "Valor Total (R$)";
            this.ValorTotalConsumo.MinimumWidth = 6;
            this.ValorTotalConsumo.Name = "ValorTotalConsumo";
            this.ValorTotalConsumo.ReadOnly = true;
            this.ValorTotalConsumo.Width = 125;
            // 
            // HorimetroOdometroInicial
            // 
            this.HorimetroOdometroInicial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HorimetroOdometroInicial.DataPropertyName = "HorimetroOdometroInicial";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "#,##0.00";
            dataGridViewCellStyle9.NullValue = null;
            this.HorimetroOdometroInicial.DefaultCellStyle = dataGridViewCellStyle9;
            this.HorimetroOdometroInicial.HeaderText = "Horímetro/ Odômetro_Inicial";
            this.HorimetroOdometroInicial.MinimumWidth = 6;
            this.HorimetroOdometroInicial.Name = "HorimetroOdometroInicial";
            this.HorimetroOdometroInicial.ReadOnly = true;
            this.HorimetroOdometroInicial.Width = 80;
            // 
            // HorimetroOdometroFinal
            // 
            this.HorimetroOdometroFinal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HorimetroOdometroFinal.DataPropertyName = "HorimetroOdometroFinal";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "#,##0.00";
            dataGridViewCellStyle10.NullValue = null;
            this.HorimetroOdometroFinal.DefaultCellStyle = dataGridViewCellStyle10;
            this.HorimetroOdometroFinal.HeaderText = "Horímetro/ Odômetro_Final";
            this.HorimetroOdometroFinal.MinimumWidth = 6;
            this.HorimetroOdometroFinal.Name = "HorimetroOdometroFinal";
            this.HorimetroOdometroFinal.ReadOnly = true;
            this.HorimetroOdometroFinal.Width = 80;
            // 
            // Trabalho
            // 
            this.Trabalho.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Trabalho.DataPropertyName = "Trabalho";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Format = "#,##0.00";
            dataGridViewCellStyle11.NullValue = null;
            this.Trabalho.DefaultCellStyle = dataGridViewCellStyle11;
            this.Trabalho.HeaderText = "Trabalho";
            this.Trabalho.MinimumWidth = 6;
            this.Trabalho.Name = "Trabalho";
            this.Trabalho.ReadOnly = true;
            this.Trabalho.Width = 70;
            // 
            // UnidadeDeTrabalho
            // 
            this.UnidadeDeTrabalho.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.UnidadeDeTrabalho.DataPropertyName = "UnidadeDeTrabalho";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.UnidadeDeTrabalho.DefaultCellStyle = dataGridViewCellStyle12;
            this.UnidadeDeTrabalho.HeaderText = "Unidade_Trabalho";
            this.UnidadeDeTrabalho.MinimumWidth = 6;
            this.UnidadeDeTrabalho.Name = "UnidadeDeTrabalho";
            this.UnidadeDeTrabalho.ReadOnly = true;
            this.UnidadeDeTrabalho.Width = 65;
            // 
            // ConsumoMedio
            // 
            this.ConsumoMedio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ConsumoMedio.DataPropertyName = "ConsumoMedio";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Format = "#,##0.00";
            dataGridViewCellStyle13.NullValue = null;
            this.ConsumoMedio.DefaultCellStyle = dataGridViewCellStyle13;
            this.ConsumoMedio.HeaderText = "Consumo_Médio_(l/hora)";
            this.ConsumoMedio.MinimumWidth = 6;
            this.ConsumoMedio.Name = "ConsumoMedio";
            this.ConsumoMedio.ReadOnly = true;
            this.ConsumoMedio.Width = 70;
            // 
            // RendimentoMedio
            // 
            this.RendimentoMedio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RendimentoMedio.DataPropertyName = "RendimentoMedio";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Format = "#,##0.00";
            dataGridViewCellStyle14.NullValue = null;
            this.RendimentoMedio.DefaultCellStyle = dataGridViewCellStyle14;
            this.RendimentoMedio.HeaderText = "Rendimento_Médio_(km/l)";
            this.RendimentoMedio.MinimumWidth = 6;
            this.RendimentoMedio.Name = "RendimentoMedio";
            this.RendimentoMedio.ReadOnly = true;
            this.RendimentoMedio.Width = 70;
            // 
            // FConsumoDeCombustivel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1294, 401);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tbDataFinal);
            this.Controls.Add(this.tbDataInicial);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FConsumoDeCombustivel";
            this.ShowInTaskbar = false;
            this.Text = "061 - Relatório de consumo de combustível";
            this.Load += new System.EventHandler(this.view_Load);
            this.Shown += new System.EventHandler(this.view_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.view_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consumoDeCombustivelDTOBindingSource)).EndInit();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripDropDownButton btFiltrar;
        private System.Windows.Forms.ToolStripButton btAtualizar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.DataGridView grid;
        public System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.BindingSource consumoDeCombustivelDTOBindingSource;
        private System.Windows.Forms.ToolStripButton btConsultarHistoricoHorimetroOdometro;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btSelecionarColunas;
        private GRBase.components.DateTextBox tbDataInicial;
        private GRBase.components.DateTextBox tbDataFinal;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.ToolStripDropDownButton btExportar;
        private System.Windows.Forms.ToolStripMenuItem mnExportarParaExcel;
        private System.Windows.Forms.ToolStripMenuItem mnExportarParaPdf;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeDaCategoriaDeImobilizado;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeDoItemDeImobilizado;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoDeFrota;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeDaFazenda;
        private System.Windows.Forms.DataGridViewTextBoxColumn Consumo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValorTotalConsumo;
        private System.Windows.Forms.DataGridViewTextBoxColumn HorimetroOdometroInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn HorimetroOdometroFinal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Trabalho;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnidadeDeTrabalho;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConsumoMedio;
        private System.Windows.Forms.DataGridViewTextBoxColumn RendimentoMedio;
    }
}
