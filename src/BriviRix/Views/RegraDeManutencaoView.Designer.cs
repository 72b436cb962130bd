namespace BriviRix.Views
{
    partial class RegraDeManutencaoView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btSalvar = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.panelDados = new System.Windows.Forms.Panel();
            this.panelLayoutInterno = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.lookupTipoDeManutencao = new GRBase.components.LookupTextBox();
            this.lbUltimaLeituraDeHorimetroOdometro = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelPrimeiraOcorrencia = new System.Windows.Forms.FlowLayoutPanel();
            this.tbHorasPrimeiraOcorrencia = new GRBase.components.NumericTextBox();
            this.tbKmPrimeiraOcorrencia = new GRBase.components.NumericTextBox();
            this.tbDataPrimeiraOcorrencia = new GRBase.components.DateTextBox();
            this.lbUnidade = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ckIsAtiva = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lookupItemDeImobilizado = new GRBase.components.LookupTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelFrequencia = new System.Windows.Forms.FlowLayoutPanel();
            this.tbCiclo = new GRBase.components.NumericTextBox();
            this.cbTipoDeCiclo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbObservacoes = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.selectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.captionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagAsIntDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBotoes = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLayoutExterno = new System.Windows.Forms.TableLayoutPanel();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelDados.SuspendLayout();
            this.panelLayoutInterno.SuspendLayout();
            this.panelPrimeiraOcorrencia.SuspendLayout();
            this.panelFrequencia.SuspendLayout();
            this.panelBotoes.SuspendLayout();
            this.panelLayoutExterno.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btSalvar
            // 
            this.btSalvar.Location = new System.Drawing.Point(556, 10);
            this.btSalvar.Margin = new System.Windows.Forms.Padding(3, 10, 0, 3);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new System.Drawing.Size(75, 23);
            this.btSalvar.TabIndex = 0;
            this.btSalvar.Text = "Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(634, 10);
            this.btCancelar.Margin = new System.Windows.Forms.Padding(3, 10, 0, 3);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 1;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // panelDados
            // 
            this.panelDados.AutoSize = true;
            this.panelDados.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDados.BackColor = System.Drawing.Color.White;
            this.panelDados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDados.Controls.Add(this.panelLayoutInterno);
            this.panelDados.Location = new System.Drawing.Point(10, 10);
            this.panelDados.Margin = new System.Windows.Forms.Padding(0);
            this.panelDados.Name = "panelDados";
            this.panelDados.Padding = new System.Windows.Forms.Padding(10);
            this.panelDados.Size = new System.Drawing.Size(709, 337);
            this.panelDados.TabIndex = 0;
            // 
            // panelLayoutInterno
            // 
            this.panelLayoutInterno.AutoSize = true;
            this.panelLayoutInterno.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLayoutInterno.ColumnCount = 2;
            this.panelLayoutInterno.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLayoutInterno.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLayoutInterno.Controls.Add(this.label6, 0, 2);
            this.panelLayoutInterno.Controls.Add(this.lookupTipoDeManutencao, 1, 3);
            this.panelLayoutInterno.Controls.Add(this.lbUltimaLeituraDeHorimetroOdometro, 1, 2);
            this.panelLayoutInterno.Controls.Add(this.label2, 0, 3);
            this.panelLayoutInterno.Controls.Add(this.panelPrimeiraOcorrencia, 1, 5);
            this.panelLayoutInterno.Controls.Add(this.label4, 0, 5);
            this.panelLayoutInterno.Controls.Add(this.ckIsAtiva, 1, 0);
            this.panelLayoutInterno.Controls.Add(this.label3, 0, 4);
            this.panelLayoutInterno.Controls.Add(this.lookupItemDeImobilizado, 1, 1);
            this.panelLayoutInterno.Controls.Add(this.label5, 0, 1);
            this.panelLayoutInterno.Controls.Add(this.panelFrequencia, 1, 4);
            this.panelLayoutInterno.Controls.Add(this.label1, 0, 6);
            this.panelLayoutInterno.Controls.Add(this.tbObservacoes, 1, 6);
            this.panelLayoutInterno.Location = new System.Drawing.Point(10, 10);
            this.panelLayoutInterno.Name = "panelLayoutInterno";
            this.panelLayoutInterno.RowCount = 7;
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutInterno.Size = new System.Drawing.Size(684, 312);
            this.panelLayoutInterno.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Hora/Km atual:";
            // 
            // lookupTipoDeManutencao
            // 
            this.lookupTipoDeManutencao.DataSource = null;
            this.lookupTipoDeManutencao.IsIdVisible = false;
            this.lookupTipoDeManutencao.IsNullableId = false;
            this.lookupTipoDeManutencao.Location = new System.Drawing.Point(126, 94);
            this.lookupTipoDeManutencao.LookupHeight = 162;
            this.lookupTipoDeManutencao.Name = "lookupTipoDeManutencao";
            this.lookupTipoDeManutencao.NextControl = null;
            this.lookupTipoDeManutencao.SelectedId = new int?();
            this.lookupTipoDeManutencao.Size = new System.Drawing.Size(555, 21);
            this.lookupTipoDeManutencao.TabIndex = 4;
            this.lookupTipoDeManutencao.DataSourceNeeded += new GRBase.components.LookupTextBox.DataSourceNeededHandler(this.lookupTipoDeManutencao_DataSourceNeeded);
            // 
            // lbUltimaLeituraDeHorimetroOdometro
            // 
            this.lbUltimaLeituraDeHorimetroOdometro.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbUltimaLeituraDeHorimetroOdometro.AutoSize = true;
            this.lbUltimaLeituraDeHorimetroOdometro.Location = new System.Drawing.Point(126, 71);
            this.lbUltimaLeituraDeHorimetroOdometro.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.lbUltimaLeituraDeHorimetroOdometro.Name = "lbUltimaLeituraDeHorimetroOdometro";
            this.lbUltimaLeituraDeHorimetroOdometro.Size = new System.Drawing.Size(29, 13);
            this.lbUltimaLeituraDeHorimetroOdometro.TabIndex = 3;
            this.lbUltimaLeituraDeHorimetroOdometro.Text = "0.00";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Tipo de manutenção: *";
            // 
            // panelPrimeiraOcorrencia
            // 
            this.panelPrimeiraOcorrencia.AutoSize = true;
            this.panelPrimeiraOcorrencia.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimeiraOcorrencia.Controls.Add(this.tbHorasPrimeiraOcorrencia);
            this.panelPrimeiraOcorrencia.Controls.Add(this.tbKmPrimeiraOcorrencia);
            this.panelPrimeiraOcorrencia.Controls.Add(this.tbDataPrimeiraOcorrencia);
            this.panelPrimeiraOcorrencia.Controls.Add(this.lbUnidade);
            this.panelPrimeiraOcorrencia.Location = new System.Drawing.Point(123, 145);
            this.panelPrimeiraOcorrencia.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimeiraOcorrencia.Name = "panelPrimeiraOcorrencia";
            this.panelPrimeiraOcorrencia.Size = new System.Drawing.Size(298, 27);
            this.panelPrimeiraOcorrencia.TabIndex = 8;
            // 
            // tbHorasPrimeiraOcorrencia
            // 
            this.tbHorasPrimeiraOcorrencia.AllowedDecimalPlaces = 2;
            this.tbHorasPrimeiraOcorrencia.AllowGroupSeparator = false;
            this.tbHorasPrimeiraOcorrencia.AllowNegative = false;
            this.tbHorasPrimeiraOcorrencia.AllowSpace = false;
            this.tbHorasPrimeiraOcorrencia.CustomFormat = null;
            this.tbHorasPrimeiraOcorrencia.Location = new System.Drawing.Point(3, 3);
            this.tbHorasPrimeiraOcorrencia.Name = "tbHorasPrimeiraOcorrencia";
            this.tbHorasPrimeiraOcorrencia.Size = new System.Drawing.Size(58, 21);
            this.tbHorasPrimeiraOcorrencia.TabIndex = 0;
            // 
            // tbKmPrimeiraOcorrencia
            // 
            this.tbKmPrimeiraOcorrencia.AllowedDecimalPlaces = 2;
            this.tbKmPrimeiraOcorrencia.AllowGroupSeparator = false;
            this.tbKmPrimeiraOcorrencia.AllowNegative = false;
            this.tbKmPrimeiraOcorrencia.AllowSpace = false;
            this.tbKmPrimeiraOcorrencia.CustomFormat = null;
            this.tbKmPrimeiraOcorrencia.Location = new System.Drawing.Point(67, 3);
            this.tbKmPrimeiraOcorrencia.Name = "tbKmPrimeiraOcorrencia";
            this.tbKmPrimeiraOcorrencia.Size = new System.Drawing.Size(58, 21);
            this.tbKmPrimeiraOcorrencia.TabIndex = 1;
            // 
            // tbDataPrimeiraOcorrencia
            // 
            this.tbDataPrimeiraOcorrencia.Location = new System.Drawing.Point(131, 3);
            this.tbDataPrimeiraOcorrencia.Name = "tbDataPrimeiraOcorrencia";
            this.tbDataPrimeiraOcorrencia.Size = new System.Drawing.Size(104, 21);
            this.tbDataPrimeiraOcorrencia.TabIndex = 2;
            // 
            // lbUnidade
            // 
            this.lbUnidade.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbUnidade.AutoSize = true;
            this.lbUnidade.Location = new System.Drawing.Point(241, 7);
            this.lbUnidade.Name = "lbUnidade";
            this.lbUnidade.Size = new System.Drawing.Size(54, 13);
            this.lbUnidade.TabIndex = 3;
            this.lbUnidade.Text = "lbUnidade";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "A partir de: *";
            // 
            // ckIsAtiva
            // 
            this.ckIsAtiva.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ckIsAtiva.AutoSize = true;
            this.ckIsAtiva.Location = new System.Drawing.Point(632, 10);
            this.ckIsAtiva.Margin = new System.Windows.Forms.Padding(3, 10, 1, 10);
            this.ckIsAtiva.Name = "ckIsAtiva";
            this.ckIsAtiva.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ckIsAtiva.Size = new System.Drawing.Size(51, 17);
            this.ckIsAtiva.TabIndex = 0;
            this.ckIsAtiva.TabStop = false;
            this.ckIsAtiva.Text = "Ativa";
            this.ckIsAtiva.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Frequência: *";
            // 
            // lookupItemDeImobilizado
            // 
            this.lookupItemDeImobilizado.DataSource = null;
            this.lookupItemDeImobilizado.IsIdVisible = false;
            this.lookupItemDeImobilizado.IsNullableId = false;
            this.lookupItemDeImobilizado.Location = new System.Drawing.Point(126, 40);
            this.lookupItemDeImobilizado.LookupHeight = 162;
            this.lookupItemDeImobilizado.Name = "lookupItemDeImobilizado";
            this.lookupItemDeImobilizado.NextControl = null;
            this.lookupItemDeImobilizado.SelectedId = new int?();
            this.lookupItemDeImobilizado.Size = new System.Drawing.Size(555, 21);
            this.lookupItemDeImobilizado.TabIndex = 2;
            this.lookupItemDeImobilizado.DataSourceNeeded += new GRBase.components.LookupTextBox.DataSourceNeededHandler(this.lookupItemDeImobilizado_DataSourceNeeded);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Bem: *";
            // 
            // panelFrequencia
            // 
            this.panelFrequencia.AutoSize = true;
            this.panelFrequencia.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFrequencia.Controls.Add(this.tbCiclo);
            this.panelFrequencia.Controls.Add(this.cbTipoDeCiclo);
            this.panelFrequencia.Location = new System.Drawing.Point(123, 118);
            this.panelFrequencia.Margin = new System.Windows.Forms.Padding(0);
            this.panelFrequencia.Name = "panelFrequencia";
            this.panelFrequencia.Size = new System.Drawing.Size(140, 27);
            this.panelFrequencia.TabIndex = 6;
            // 
            // tbCiclo
            // 
            this.tbCiclo.AllowedDecimalPlaces = 0;
            this.tbCiclo.AllowGroupSeparator = false;
            this.tbCiclo.AllowNegative = false;
            this.tbCiclo.AllowSpace = false;
            this.tbCiclo.CustomFormat = null;
            this.tbCiclo.Location = new System.Drawing.Point(3, 3);
            this.tbCiclo.Name = "tbCiclo";
            this.tbCiclo.Size = new System.Drawing.Size(58, 21);
            this.tbCiclo.TabIndex = 0;
            this.tbCiclo.Validating += new System.ComponentModel.CancelEventHandler(this.numericTextBox_Validating);
            // 
            // cbTipoDeCiclo
            // 
            this.cbTipoDeCiclo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoDeCiclo.FormattingEnabled = true;
            this.cbTipoDeCiclo.Location = new System.Drawing.Point(67, 3);
            this.cbTipoDeCiclo.Name = "cbTipoDeCiclo";
            this.cbTipoDeCiclo.Size = new System.Drawing.Size(70, 21);
            this.cbTipoDeCiclo.TabIndex = 1;
            this.cbTipoDeCiclo.SelectedIndexChanged += new System.EventHandler(this.cbTipoDeCiclo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 235);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Observações:";
            // 
            // tbObservacoes
            // 
            this.tbObservacoes.AcceptsReturn = true;
            this.tbObservacoes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbObservacoes.Location = new System.Drawing.Point(126, 175);
            this.tbObservacoes.MaxLength = 1000;
            this.tbObservacoes.Multiline = true;
            this.tbObservacoes.Name = "tbObservacoes";
            this.tbObservacoes.Size = new System.Drawing.Size(555, 134);
            this.tbObservacoes.TabIndex = 10;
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
            this.panelBotoes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBotoes.Controls.Add(this.btCancelar);
            this.panelBotoes.Controls.Add(this.btSalvar);
            this.panelBotoes.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelBotoes.Location = new System.Drawing.Point(10, 347);
            this.panelBotoes.Margin = new System.Windows.Forms.Padding(0);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.Size = new System.Drawing.Size(709, 33);
            this.panelBotoes.TabIndex = 1;
            // 
            // panelLayoutExterno
            // 
            this.panelLayoutExterno.AutoSize = true;
            this.panelLayoutExterno.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLayoutExterno.ColumnCount = 1;
            this.panelLayoutExterno.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelLayoutExterno.Controls.Add(this.panelBotoes, 0, 1);
            this.panelLayoutExterno.Controls.Add(this.panelDados, 0, 0);
            this.panelLayoutExterno.Location = new System.Drawing.Point(0, 0);
            this.panelLayoutExterno.Name = "panelLayoutExterno";
            this.panelLayoutExterno.Padding = new System.Windows.Forms.Padding(10);
            this.panelLayoutExterno.RowCount = 2;
            this.panelLayoutExterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutExterno.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelLayoutExterno.Size = new System.Drawing.Size(729, 390);
            this.panelLayoutExterno.TabIndex = 0;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Domain.selectable.SelectableItem);
            // 
            // RegraDeManutencaoView
            // 
            this.AcceptButton = this.btSalvar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(730, 391);
            this.Controls.Add(this.panelLayoutExterno);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(16, 39);
            this.Name = "RegraDeManutencaoView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "232 - Regra de manutenção";
            this.Load += new System.EventHandler(this.view_Load);
            this.panelDados.ResumeLayout(false);
            this.panelDados.PerformLayout();
            this.panelLayoutInterno.ResumeLayout(false);
            this.panelLayoutInterno.PerformLayout();
            this.panelPrimeiraOcorrencia.ResumeLayout(false);
            this.panelPrimeiraOcorrencia.PerformLayout();
            this.panelFrequencia.ResumeLayout(false);
            this.panelFrequencia.PerformLayout();
            this.panelBotoes.ResumeLayout(false);
            this.panelLayoutExterno.ResumeLayout(false);
            this.panelLayoutExterno.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btSalvar;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Panel panelDados;
        private System.Windows.Forms.CheckBox ckIsAtiva;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn captionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagAsIntDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel panelLayoutInterno;
        private System.Windows.Forms.FlowLayoutPanel panelBotoes;
        private System.Windows.Forms.TableLayoutPanel panelLayoutExterno;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbObservacoes;
        private GRBase.components.LookupTextBox lookupItemDeImobilizado;
        private GRBase.components.LookupTextBox lookupTipoDeManutencao;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbTipoDeCiclo;
        private System.Windows.Forms.FlowLayoutPanel panelFrequencia;
        private GRBase.components.NumericTextBox tbCiclo;
        private System.Windows.Forms.FlowLayoutPanel panelPrimeiraOcorrencia;
        private GRBase.components.NumericTextBox tbHorasPrimeiraOcorrencia;
        private GRBase.components.NumericTextBox tbKmPrimeiraOcorrencia;
        private GRBase.components.DateTextBox tbDataPrimeiraOcorrencia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbUnidade;
        private System.Windows.Forms.Label lbUltimaLeituraDeHorimetroOdometro;
        private System.Windows.Forms.Label label6;
    }
}
