namespace BriviRix.Views {
    partial class AbastecimentoDeCombustivelView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btSalvar = new System.Windows.Forms.Button();
            this.btSelecionarCentroDeCusto = new System.Windows.Forms.Button();
            this.btSelecionarContaDebito = new System.Windows.Forms.Button();
            this.btDesvincularFazenda = new System.Windows.Forms.PictureBox();
            this.btDesvincularOperador = new System.Windows.Forms.PictureBox();
            this.btDesvincularOperacao = new System.Windows.Forms.PictureBox();
            this.lookupFazenda = new GRBase.components.LookupTextBox();
            this.lookupOperador = new GRBase.components.LookupTextBox();
            this.lookupOperacao = new GRBase.components.LookupTextBox();
            this.lookupItemDoImobilizado = new GRBase.components.LookupTextBox();
            this.lookupItemDeEstoque = new GRBase.components.LookupTextBox();
            this.lookupLocalDeArmazenagem = new GRBase.components.LookupTextBox();
            this.lookupAnoAgricola = new GRBase.components.LookupTextBox();
            this.tbDataReferencia = new GRBase.components.DateTextBox();
            this.tbCentroDeCusto = new System.Windows.Forms.TextBox();
            this.lbCentroDeCusto = new System.Windows.Forms.Label();
            this.tbContaDebito = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbQuantidade = new GRBase.components.NumericTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbHorimetroOdometro = new GRBase.components.NumericTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btCancelar = new System.Windows.Forms.Button();
            this.partidaContabilBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelLayoutExterno = new System.Windows.Forms.TableLayoutPanel();
            this.panelBotoes = new System.Windows.Forms.FlowLayoutPanel();
            this.panelDados = new System.Windows.Forms.Panel();
            this.panelLayoutInterno = new System.Windows.Forms.TableLayoutPanel();
            this.panelCentroDeCusto = new System.Windows.Forms.FlowLayoutPanel();
            this.tbNomeDoProprietario = new System.Windows.Forms.TextBox();
            this.lbProprietario = new System.Windows.Forms.Label();
            this.panelContaDebito = new System.Windows.Forms.FlowLayoutPanel();
            this.panelFazenda = new System.Windows.Forms.Panel();
            this.panelOperador = new System.Windows.Forms.Panel();
            this.panelOperacao = new System.Windows.Forms.Panel();
            this.lbId = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btDesvincularFazenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDesvincularOperador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDesvincularOperacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partidaContabilBindingSource)).BeginInit();
            this.panelLayoutExterno.SuspendLayout();
            this.panelBotoes.SuspendLayout();
            this.panelDados.SuspendLayout();
            this.panelLayoutInterno.SuspendLayout();
            this.panelCentroDeCusto.SuspendLayout();
            this.panelContaDebito.SuspendLayout();
            this.panelFazenda.SuspendLayout();
            this.panelOperador.SuspendLayout();
            this.panelOperacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // btSalvar
            // 
            this.btSalvar.AutoSize = true;
            this.btSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSalvar.Location = new System.Drawing.Point(439, 5);
            this.btSalvar.Margin = new System.Windows.Forms.Padding(0, 5, 3, 1);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new System.Drawing.Size(75, 23);
            this.btSalvar.TabIndex = 1;
            this.btSalvar.Text = "&Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
            // 
            // btSelecionarCentroDeCusto
            // 
            this.btSelecionarCentroDeCusto.AutoSize = true;
            this.btSelecionarCentroDeCusto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btSelecionarCentroDeCusto.FlatAppearance.BorderSize = 0;
            this.btSelecionarCentroDeCusto.Location = new System.Drawing.Point(417, 1);
            this.btSelecionarCentroDeCusto.Margin = new System.Windows.Forms.Padding(0, 1, 0, 3);
            this.btSelecionarCentroDeCusto.Name = "btSelecionarCentroDeCusto";
            this.btSelecionarCentroDeCusto.Size = new System.Drawing.Size(29, 23);
            this.btSelecionarCentroDeCusto.TabIndex = 44;
            this.btSelecionarCentroDeCusto.Text = "...";
            this.btSelecionarCentroDeCusto.UseVisualStyleBackColor = true;
            this.btSelecionarCentroDeCusto.Click += new System.EventHandler(this.btSelecionarCentroDeCusto_Click);
            // 
            // btSelecionarContaDebito
            // 
            this.btSelecionarContaDebito.AutoSize = true;
            this.btSelecionarContaDebito.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btSelecionarContaDebito.FlatAppearance.BorderSize = 0;
            this.btSelecionarContaDebito.Location = new System.Drawing.Point(417, 1);
            this.btSelecionarContaDebito.Margin = new System.Windows.Forms.Padding(0, 1, 0, 3);
            this.btSelecionarContaDebito.Name = "btSelecionarContaDebito";
            this.btSelecionarContaDebito.Size = new System.Drawing.Size(29, 23);
            this.btSelecionarContaDebito.TabIndex = 44;
            this.btSelecionarContaDebito.Text = "...";
            this.btSelecionarContaDebito.UseVisualStyleBackColor = true;
            this.btSelecionarContaDebito.Click += new System.EventHandler(this.btSelecionarContaDebito_Click);
            // 
            // btDesvincularFazenda
            // 
            this.btDesvincularFazenda.BackColor = System.Drawing.Color.White;
            this.btDesvincularFazenda.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDesvincularFazenda.Image = global::BriviRix.Properties.Resources.ic_clear_black_18dp_1x;
            this.btDesvincularFazenda.Location = new System.Drawing.Point(406, 2);
            this.btDesvincularFazenda.Margin = new System.Windows.Forms.Padding(0);
            this.btDesvincularFazenda.Name = "btDesvincularFazenda";
            this.btDesvincularFazenda.Padding = new System.Windows.Forms.Padding(1);
            this.btDesvincularFazenda.Size = new System.Drawing.Size(16, 16);
            this.btDesvincularFazenda.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btDesvincularFazenda.TabIndex = 42;
            this.btDesvincularFazenda.TabStop = false;
            this.btDesvincularFazenda.Click += new System.EventHandler(this.btDesvincularFazenda_Click);
            // 
            // btDesvincularOperador
            // 
            this.btDesvincularOperador.BackColor = System.Drawing.Color.White;
            this.btDesvincularOperador.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDesvincularOperador.Image = global::BriviRix.Properties.Resources.ic_clear_black_18dp_1x;
            this.btDesvincularOperador.Location = new System.Drawing.Point(406, 5);
            this.btDesvincularOperador.Margin = new System.Windows.Forms.Padding(0);
            this.btDesvincularOperador.Name = "btDesvincularOperador";
            this.btDesvincularOperador.Padding = new System.Windows.Forms.Padding(1);
            this.btDesvincularOperador.Size = new System.Drawing.Size(16, 16);
            this.btDesvincularOperador.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btDesvincularOperador.TabIndex = 41;
            this.btDesvincularOperador.TabStop = false;
            this.btDesvincularOperador.Click += new System.EventHandler(this.btDesvincularOperador_Click);
            // 
            // btDesvincularOperacao
            // 
            this.btDesvincularOperacao.BackColor = System.Drawing.Color.White;
            this.btDesvincularOperacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDesvincularOperacao.Image = global::BriviRix.Properties.Resources.ic_clear_black_18dp_1x;
            this.btDesvincularOperacao.Location = new System.Drawing.Point(406, 5);
            this.btDesvincularOperacao.Margin = new System.Windows.Forms.Padding(0);
            this.btDesvincularOperacao.Name = "btDesvincularOperacao";
            this.btDesvincularOperacao.Padding = new System.Windows.Forms.Padding(1);
            this.btDesvincularOperacao.Size = new System.Drawing.Size(16, 16);
            this.btDesvincularOperacao.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btDesvincularOperacao.TabIndex = 40;
            this.btDesvincularOperacao.TabStop = false;
            this.btDesvincularOperacao.Click += new System.EventHandler(this.btDesvincularOperacao_Click);
            // 
            // lookupFazenda
            // 
            this.lookupFazenda.DataSource = ((Infra.Type.ExtendedBindingList<Presentation.Infra.Lookup.LookupItem>)(null));
            this.lookupFazenda.IsIdVisible = false;
            this.lookupFazenda.IsNullableId = false;
            this.lookupFazenda.Location = new System.Drawing.Point(3, 0);
            this.lookupFazenda.LookupHeight = 198;
            this.lookupFazenda.Name = "lookupFazenda";
            this.lookupFazenda.NextControl = null;
            this.lookupFazenda.SelectedId = new int?();
            this.lookupFazenda.Size = new System.Drawing.Size(443, 21);
            this.lookupFazenda.TabIndex = 0;
            // 
            // lookupOperador
            // 
            this.lookupOperador.DataSource = ((Infra.Type.ExtendedBindingList<Presentation.Infra.Lookup.LookupItem>)(null));
            this.lookupOperador.IsIdVisible = false;
            this.lookupOperador.IsNullableId = false;
            this.lookupOperador.Location = new System.Drawing.Point(3, 3);
            this.lookupOperador.LookupHeight = 198;
            this.lookupOperador.Name = "lookupOperador";
            this.lookupOperador.NextControl = null;
            this.lookupOperador.SelectedId = new int?();
            this.lookupOperador.Size = new System.Drawing.Size(444, 21);
            this.lookupOperador.TabIndex = 0;
            // 
            // lookupOperacao
            // 
            this.lookupOperacao.DataSource = ((Infra.Type.ExtendedBindingList<Presentation.Infra.Lookup.LookupItem>)(null));
            this.lookupOperacao.IsIdVisible = false;
            this.lookupOperacao.IsNullableId = false;
            this.lookupOperacao.Location = new System.Drawing.Point(3, 3);
            this.lookupOperacao.LookupHeight = 198;
            this.lookupOperacao.Name = "lookupOperacao";
            this.lookupOperacao.NextControl = null;
            this.lookupOperacao.SelectedId = new int?();
            this.lookupOperacao.Size = new System.Drawing.Size(444, 21);
            this.lookupOperacao.TabIndex = 0;
            // 
            // lookupItemDoImobilizado
            // 
            this.lookupItemDoImobilizado.DataSource = ((Infra.Type.ExtendedBindingList<Presentation.Infra.Lookup.LookupItem>)(null));
            this.lookupItemDoImobilizado.IsIdVisible = false;
            this.lookupItemDoImobilizado.IsNullableId = false;
            this.lookupItemDoImobilizado.Location = new System.Drawing.Point(123, 175);
            this.lookupItemDoImobilizado.LookupHeight = 198;
            this.lookupItemDoImobilizado.Name = "lookupItemDoImobilizado";
            this.lookupItemDoImobilizado.NextControl = null;
            this.lookupItemDoImobilizado.SelectedId = new int?();
            this.lookupItemDoImobilizado.Size = new System.Drawing.Size(444, 21);
            this.lookupItemDoImobilizado.TabIndex = 12;
            // 
            // lookupItemDeEstoque
            // 
            this.lookupItemDeEstoque.DataSource = ((Infra.Type.ExtendedBindingList<Presentation.Infra.Lookup.LookupItem>)(null));
            this.lookupItemDeEstoque.IsIdVisible = false;
            this.lookupItemDeEstoque.IsNullableId = false;
            this.lookupItemDeEstoque.Location = new System.Drawing.Point(123, 121);
            this.lookupItemDeEstoque.LookupHeight = 198;
            this.lookupItemDeEstoque.Name = "lookupItemDeEstoque";
            this.lookupItemDeEstoque.NextControl = null;
            this.lookupItemDeEstoque.SelectedId = new int?();
            this.lookupItemDeEstoque.Size = new System.Drawing.Size(443, 21);
            this.lookupItemDeEstoque.TabIndex = 8;
            // 
            // lookupLocalDeArmazenagem
            // 
            this.lookupLocalDeArmazenagem.DataSource = ((Infra.Type.ExtendedBindingList<Presentation.Infra.Lookup.LookupItem>)(null));
            this.lookupLocalDeArmazenagem.IsIdVisible = false;
            this.lookupLocalDeArmazenagem.IsNullableId = false;
            this.lookupLocalDeArmazenagem.Location = new System.Drawing.Point(123, 94);
            this.lookupLocalDeArmazenagem.LookupHeight = 198;
            this.lookupLocalDeArmazenagem.Name = "lookupLocalDeArmazenagem";
            this.lookupLocalDeArmazenagem.NextControl = null;
            this.lookupLocalDeArmazenagem.SelectedId = new int?();
            this.lookupLocalDeArmazenagem.Size = new System.Drawing.Size(444, 21);
            this.lookupLocalDeArmazenagem.TabIndex = 6;
            // 
            // lookupAnoAgricola
            // 
            this.lookupAnoAgricola.DataSource = ((Infra.Type.ExtendedBindingList<Presentation.Infra.Lookup.LookupItem>)(null));
            this.lookupAnoAgricola.IsIdVisible = false;
            this.lookupAnoAgricola.IsNullableId = false;
            this.lookupAnoAgricola.Location = new System.Drawing.Point(123, 67);
            this.lookupAnoAgricola.LookupHeight = 193;
            this.lookupAnoAgricola.Name = "lookupAnoAgricola";
            this.lookupAnoAgricola.NextControl = null;
            this.lookupAnoAgricola.SelectedId = new int?(0);
            this.lookupAnoAgricola.Size = new System.Drawing.Size(137, 21);
            this.lookupAnoAgricola.TabIndex = 4;
            // 
            // tbDataReferencia
            // 
            this.tbDataReferencia.Location = new System.Drawing.Point(123, 40);
            this.tbDataReferencia.Name = "tbDataReferencia";
            this.tbDataReferencia.Size = new System.Drawing.Size(104, 21);
            this.tbDataReferencia.TabIndex = 2;
            // 
            // tbCentroDeCusto
            // 
            this.tbCentroDeCusto.Enabled = false;
            this.tbCentroDeCusto.Location = new System.Drawing.Point(3, 3);
            this.tbCentroDeCusto.MaxLength = 20;
            this.tbCentroDeCusto.Name = "tbCentroDeCusto";
            this.tbCentroDeCusto.Size = new System.Drawing.Size(411, 21);
            this.tbCentroDeCusto.TabIndex = 30;
            this.tbCentroDeCusto.WordWrap = false;
            // 
            // lbCentroDeCusto
            // 
            this.lbCentroDeCusto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCentroDeCusto.AutoSize = true;
            this.lbCentroDeCusto.ForeColor = System.Drawing.Color.Black;
            this.lbCentroDeCusto.Location = new System.Drawing.Point(3, 365);
            this.lbCentroDeCusto.Name = "lbCentroDeCusto";
            this.lbCentroDeCusto.Size = new System.Drawing.Size(97, 13);
            this.lbCentroDeCusto.TabIndex = 23;
            this.lbCentroDeCusto.Text = "Centro de custo: *";
            // 
            // tbContaDebito
            // 
            this.tbContaDebito.Enabled = false;
            this.tbContaDebito.Location = new System.Drawing.Point(3, 3);
            this.tbContaDebito.MaxLength = 20;
            this.tbContaDebito.Name = "tbContaDebito";
            this.tbContaDebito.Size = new System.Drawing.Size(411, 21);
            this.tbContaDebito.TabIndex = 0;
            this.tbContaDebito.WordWrap = false;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(3, 338);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Conta de débito: *";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Quantidade (litros): *";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(3, 312);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Fazenda:";
            // 
            // tbQuantidade
            // 
            this.tbQuantidade.AllowedDecimalPlaces = 4;
            this.tbQuantidade.AllowGroupSeparator = true;
            this.tbQuantidade.AllowNegative = false;
            this.tbQuantidade.AllowSpace = false;
            this.tbQuantidade.CustomFormat = null;
            this.tbQuantidade.Location = new System.Drawing.Point(123, 148);
            this.tbQuantidade.Name = "tbQuantidade";
            this.tbQuantidade.Size = new System.Drawing.Size(81, 21);
            this.tbQuantidade.TabIndex = 10;
            this.tbQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbQuantidade.Validating += new System.ComponentModel.CancelEventHandler(this.tbQuantidade_Validating);
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(3, 71);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(39, 13);
            this.label19.TabIndex = 3;
            this.label19.Text = "Ano: *";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(3, 287);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Operador:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(3, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Data: *";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(3, 260);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Operação:";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(3, 125);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Combustível: *";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(3, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Local: *";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(3, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Veículo/máquina: *";
            // 
            // tbHorimetroOdometro
            // 
            this.tbHorimetroOdometro.AllowedDecimalPlaces = 2;
            this.tbHorimetroOdometro.AllowGroupSeparator = true;
            this.tbHorimetroOdometro.AllowNegative = false;
            this.tbHorimetroOdometro.AllowSpace = false;
            this.tbHorimetroOdometro.CustomFormat = null;
            this.tbHorimetroOdometro.Location = new System.Drawing.Point(123, 229);
            this.tbHorimetroOdometro.Name = "tbHorimetroOdometro";
            this.tbHorimetroOdometro.Size = new System.Drawing.Size(97, 21);
            this.tbHorimetroOdometro.TabIndex = 14;
            this.tbHorimetroOdometro.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHorimetroOdometro.Validating += new System.ComponentModel.CancelEventHandler(this.tbHorimetroOdometro_Validating);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 233);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Horímetro / odômetro:";
            // 
            // btCancelar
            // 
            this.btCancelar.AutoSize = true;
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCancelar.Location = new System.Drawing.Point(517, 5);
            this.btCancelar.Margin = new System.Windows.Forms.Padding(0, 5, 3, 1);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 2;
            this.btCancelar.Text = "&Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // partidaContabilBindingSource
            // 
            this.partidaContabilBindingSource.DataSource = typeof(Domain.entity.PartidaContabil);
            // 
            // panelLayoutExterno
            // 
            this.panelLayoutExterno.AutoSize = true;
            this.panelLayoutExterno.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLayoutExterno.ColumnCount = 1;
            this.panelLayoutExterno.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelLayoutExterno.Controls.Add(this.panelBotoes, 0, 1);
            this.panelLayoutExterno.Controls.Add(this.panelDados, 0, 0);
            this.panelLayoutExterno.Location = new System.Drawing.Point(0, 0);
            this.panelLayoutExterno.Margin = new System.Windows.Forms.Padding(0);
            this.panelLayoutExterno.Name = "panelLayoutExterno";
            this.panelLayoutExterno.Padding = new System.Windows.Forms.Padding(6);
            this.panelLayoutExterno.RowCount = 2;
            this.panelLayoutExterno.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelLayoutExterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutExterno.Size = new System.Drawing.Size(604, 452);
            this.panelLayoutExterno.TabIndex = 0;
            // 
            // panelBotoes
            // 
            this.panelBotoes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBotoes.Controls.Add(this.btCancelar);
            this.panelBotoes.Controls.Add(this.btSalvar);
            this.panelBotoes.Location = new System.Drawing.Point(6, 413);
            this.panelBotoes.Margin = new System.Windows.Forms.Padding(0);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelBotoes.Size = new System.Drawing.Size(592, 33);
            this.panelBotoes.TabIndex = 0;
            // 
            // panelDados
            // 
            this.panelDados.AutoSize = true;
            this.panelDados.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDados.BackColor = System.Drawing.Color.White;
            this.panelDados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDados.Controls.Add(this.panelLayoutInterno);
            this.panelDados.Location = new System.Drawing.Point(6, 6);
            this.panelDados.Margin = new System.Windows.Forms.Padding(0);
            this.panelDados.Name = "panelDados";
            this.panelDados.Padding = new System.Windows.Forms.Padding(10);
            this.panelDados.Size = new System.Drawing.Size(592, 407);
            this.panelDados.TabIndex = 0;
            // 
            // panelLayoutInterno
            // 
            this.panelLayoutInterno.AutoSize = true;
            this.panelLayoutInterno.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLayoutInterno.ColumnCount = 2;
            this.panelLayoutInterno.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLayoutInterno.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLayoutInterno.Controls.Add(this.panelCentroDeCusto, 1, 13);
            this.panelLayoutInterno.Controls.Add(this.label2, 0, 1);
            this.panelLayoutInterno.Controls.Add(this.tbHorimetroOdometro, 1, 8);
            this.panelLayoutInterno.Controls.Add(this.tbNomeDoProprietario, 1, 7);
            this.panelLayoutInterno.Controls.Add(this.lbProprietario, 0, 7);
            this.panelLayoutInterno.Controls.Add(this.panelContaDebito, 1, 12);
            this.panelLayoutInterno.Controls.Add(this.panelFazenda, 1, 11);
            this.panelLayoutInterno.Controls.Add(this.label19, 0, 2);
            this.panelLayoutInterno.Controls.Add(this.panelOperador, 1, 10);
            this.panelLayoutInterno.Controls.Add(this.label4, 0, 3);
            this.panelLayoutInterno.Controls.Add(this.panelOperacao, 1, 9);
            this.panelLayoutInterno.Controls.Add(this.label7, 0, 4);
            this.panelLayoutInterno.Controls.Add(this.label3, 0, 5);
            this.panelLayoutInterno.Controls.Add(this.label5, 0, 6);
            this.panelLayoutInterno.Controls.Add(this.lookupItemDeEstoque, 1, 4);
            this.panelLayoutInterno.Controls.Add(this.tbQuantidade, 1, 5);
            this.panelLayoutInterno.Controls.Add(this.lookupAnoAgricola, 1, 2);
            this.panelLayoutInterno.Controls.Add(this.tbDataReferencia, 1, 1);
            this.panelLayoutInterno.Controls.Add(this.lbId, 1, 0);
            this.panelLayoutInterno.Controls.Add(this.lookupLocalDeArmazenagem, 1, 3);
            this.panelLayoutInterno.Controls.Add(this.lookupItemDoImobilizado, 1, 6);
            this.panelLayoutInterno.Controls.Add(this.lbCentroDeCusto, 0, 13);
            this.panelLayoutInterno.Controls.Add(this.label11, 0, 12);
            this.panelLayoutInterno.Controls.Add(this.label10, 0, 11);
            this.panelLayoutInterno.Controls.Add(this.label9, 0, 10);
            this.panelLayoutInterno.Controls.Add(this.label8, 0, 9);
            this.panelLayoutInterno.Controls.Add(this.label6, 0, 8);
            this.panelLayoutInterno.Location = new System.Drawing.Point(10, 10);
            this.panelLayoutInterno.Margin = new System.Windows.Forms.Padding(0);
            this.panelLayoutInterno.Name = "panelLayoutInterno";
            this.panelLayoutInterno.RowCount = 14;
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.Size = new System.Drawing.Size(570, 385);
            this.panelLayoutInterno.TabIndex = 0;
            // 
            // panelCentroDeCusto
            // 
            this.panelCentroDeCusto.AutoSize = true;
            this.panelCentroDeCusto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCentroDeCusto.Controls.Add(this.tbCentroDeCusto);
            this.panelCentroDeCusto.Controls.Add(this.btSelecionarCentroDeCusto);
            this.panelCentroDeCusto.Location = new System.Drawing.Point(120, 358);
            this.panelCentroDeCusto.Margin = new System.Windows.Forms.Padding(0);
            this.panelCentroDeCusto.MinimumSize = new System.Drawing.Size(100, 20);
            this.panelCentroDeCusto.Name = "panelCentroDeCusto";
            this.panelCentroDeCusto.Size = new System.Drawing.Size(446, 27);
            this.panelCentroDeCusto.TabIndex = 24;
            // 
            // tbNomeDoProprietario
            // 
            this.tbNomeDoProprietario.Enabled = false;
            this.tbNomeDoProprietario.Location = new System.Drawing.Point(123, 202);
            this.tbNomeDoProprietario.MaxLength = 20;
            this.tbNomeDoProprietario.Name = "tbNomeDoProprietario";
            this.tbNomeDoProprietario.Size = new System.Drawing.Size(411, 21);
            this.tbNomeDoProprietario.TabIndex = 31;
            this.tbNomeDoProprietario.WordWrap = false;
            // 
            // lbProprietario
            // 
            this.lbProprietario.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProprietario.AutoSize = true;
            this.lbProprietario.ForeColor = System.Drawing.Color.Black;
            this.lbProprietario.Location = new System.Drawing.Point(3, 206);
            this.lbProprietario.Name = "lbProprietario";
            this.lbProprietario.Size = new System.Drawing.Size(76, 13);
            this.lbProprietario.TabIndex = 24;
            this.lbProprietario.Text = "Proprietário: *";
            // 
            // panelContaDebito
            // 
            this.panelContaDebito.AutoSize = true;
            this.panelContaDebito.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelContaDebito.Controls.Add(this.tbContaDebito);
            this.panelContaDebito.Controls.Add(this.btSelecionarContaDebito);
            this.panelContaDebito.Location = new System.Drawing.Point(120, 331);
            this.panelContaDebito.Margin = new System.Windows.Forms.Padding(0);
            this.panelContaDebito.MinimumSize = new System.Drawing.Size(100, 20);
            this.panelContaDebito.Name = "panelContaDebito";
            this.panelContaDebito.Size = new System.Drawing.Size(446, 27);
            this.panelContaDebito.TabIndex = 22;
            // 
            // panelFazenda
            // 
            this.panelFazenda.AutoSize = true;
            this.panelFazenda.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFazenda.Controls.Add(this.btDesvincularFazenda);
            this.panelFazenda.Controls.Add(this.lookupFazenda);
            this.panelFazenda.Location = new System.Drawing.Point(120, 307);
            this.panelFazenda.Margin = new System.Windows.Forms.Padding(0);
            this.panelFazenda.MinimumSize = new System.Drawing.Size(100, 20);
            this.panelFazenda.Name = "panelFazenda";
            this.panelFazenda.Size = new System.Drawing.Size(449, 24);
            this.panelFazenda.TabIndex = 20;
            // 
            // panelOperador
            // 
            this.panelOperador.AutoSize = true;
            this.panelOperador.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelOperador.Controls.Add(this.btDesvincularOperador);
            this.panelOperador.Controls.Add(this.lookupOperador);
            this.panelOperador.Location = new System.Drawing.Point(120, 280);
            this.panelOperador.Margin = new System.Windows.Forms.Padding(0);
            this.panelOperador.MinimumSize = new System.Drawing.Size(100, 20);
            this.panelOperador.Name = "panelOperador";
            this.panelOperador.Size = new System.Drawing.Size(450, 27);
            this.panelOperador.TabIndex = 18;
            // 
            // panelOperacao
            // 
            this.panelOperacao.AutoSize = true;
            this.panelOperacao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelOperacao.Controls.Add(this.btDesvincularOperacao);
            this.panelOperacao.Controls.Add(this.lookupOperacao);
            this.panelOperacao.Location = new System.Drawing.Point(120, 253);
            this.panelOperacao.Margin = new System.Windows.Forms.Padding(0);
            this.panelOperacao.MinimumSize = new System.Drawing.Size(100, 20);
            this.panelOperacao.Name = "panelOperacao";
            this.panelOperacao.Size = new System.Drawing.Size(450, 27);
            this.panelOperacao.TabIndex = 16;
            // 
            // lbId
            // 
            this.lbId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbId.AutoSize = true;
            this.lbId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbId.Location = new System.Drawing.Point(519, 10);
            this.lbId.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.lbId.Name = "lbId";
            this.lbId.Size = new System.Drawing.Size(48, 17);
            this.lbId.TabIndex = 0;
            this.lbId.Text = "label1";
            // 
            // AbastecimentoDeCombustivelView
            // 
            this.AcceptButton = this.btSalvar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(604, 453);
            this.Controls.Add(this.panelLayoutExterno);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AbastecimentoDeCombustivelView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "058 - Abastecimento de combustível";
            this.Load += new System.EventHandler(this.view_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btDesvincularFazenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDesvincularOperador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDesvincularOperacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partidaContabilBindingSource)).EndInit();
            this.panelLayoutExterno.ResumeLayout(false);
            this.panelLayoutExterno.PerformLayout();
            this.panelBotoes.ResumeLayout(false);
            this.panelBotoes.PerformLayout();
            this.panelDados.ResumeLayout(false);
            this.panelDados.PerformLayout();
            this.panelLayoutInterno.ResumeLayout(false);
            this.panelLayoutInterno.PerformLayout();
            this.panelCentroDeCusto.ResumeLayout(false);
            this.panelCentroDeCusto.PerformLayout();
            this.panelContaDebito.ResumeLayout(false);
            this.panelContaDebito.PerformLayout();
            this.panelFazenda.ResumeLayout(false);
            this.panelOperador.ResumeLayout(false);
            this.panelOperacao.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label3;
        private GRBase.components.NumericTextBox tbQuantidade;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Button btSalvar;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource partidaContabilBindingSource;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private GRBase.components.NumericTextBox tbHorimetroOdometro;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TextBox tbCentroDeCusto;
        private System.Windows.Forms.Label lbCentroDeCusto;
        private System.Windows.Forms.TextBox tbContaDebito;
        private System.Windows.Forms.Label label11;
        private GRBase.components.DateTextBox tbDataReferencia;
        private GRBase.components.LookupTextBox lookupAnoAgricola;
        private GRBase.components.LookupTextBox lookupLocalDeArmazenagem;
        private GRBase.components.LookupTextBox lookupItemDeEstoque;
        private GRBase.components.LookupTextBox lookupItemDoImobilizado;
        private GRBase.components.LookupTextBox lookupFazenda;
        private GRBase.components.LookupTextBox lookupOperador;
        private GRBase.components.LookupTextBox lookupOperacao;
        private System.Windows.Forms.PictureBox btDesvincularFazenda;
        private System.Windows.Forms.PictureBox btDesvincularOperador;
        private System.Windows.Forms.PictureBox btDesvincularOperacao;
        private System.Windows.Forms.Button btSelecionarCentroDeCusto;
        private System.Windows.Forms.Button btSelecionarContaDebito;
        private System.Windows.Forms.TableLayoutPanel panelLayoutExterno;
        private System.Windows.Forms.FlowLayoutPanel panelBotoes;
        private System.Windows.Forms.Panel panelDados;
        private System.Windows.Forms.TableLayoutPanel panelLayoutInterno;
        private System.Windows.Forms.Label lbId;
        private System.Windows.Forms.FlowLayoutPanel panelContaDebito;
        private System.Windows.Forms.FlowLayoutPanel panelCentroDeCusto;
        private System.Windows.Forms.Panel panelFazenda;
        private System.Windows.Forms.Panel panelOperador;
        private System.Windows.Forms.Panel panelOperacao;
        private System.Windows.Forms.Label lbProprietario;
        private System.Windows.Forms.TextBox tbNomeDoProprietario;
    }
}
