using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace GRBase.generico
{
    /// <summary>
    /// Lista os documentos vinculados a um registro; Abrir grava o escolhido na pasta temporária e o entrega ao programa do sistema.
    /// </summary>
    public class FDocumentosVinculados : Form
    {
        private DataGridView grid;
        private DataGridViewTextBoxColumn NomeDoArquivo;
        private DataGridViewTextBoxColumn Data;
        private DataGridViewTextBoxColumn Usuario;
        private DataGridViewTextBoxColumn Tamanho;
        private Button btAbrir;
        private Button btFechar;

        public FDocumentosVinculados(string titulo, List<DocumentoVinculadoDTO> documentos)
        {
            InitializeComponent();

            Text = "Documentos vinculados - " + titulo;
            grid.DataSource = documentos;
        }

        private void btAbrir_Click(object sender, EventArgs e)
        {
            var documento = grid.CurrentRow?.DataBoundItem as DocumentoVinculadoDTO;
            if (documento == null)
                return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var conteudo = Documentos.ConsultaDocumento(Login.SessionId, documento.Id).Conteudo;
                Process.Start(FileWriter.Write(conteudo, Path.GetExtension(documento.NomeDoArquivo)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            this.grid = new System.Windows.Forms.DataGridView();
            this.NomeDoArquivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tamanho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btAbrir = new System.Windows.Forms.Button();
            this.btFechar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NomeDoArquivo,
            this.Data,
            this.Usuario,
            this.Tamanho});
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(560, 260);
            this.grid.TabIndex = 0;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler((s, e) => this.btAbrir.PerformClick());
            // 
            // NomeDoArquivo
            // 
            this.NomeDoArquivo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NomeDoArquivo.DataPropertyName = "NomeDoArquivo";
            this.NomeDoArquivo.HeaderText = "Arquivo";
            this.NomeDoArquivo.Name = "NomeDoArquivo";
            // 
            // Data
            // 
            this.Data.DataPropertyName = "Data";
            this.Data.DefaultCellStyle.Format = "dd/MM/yyyy HH:mm";
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.Width = 110;
            // 
            // Usuario
            // 
            this.Usuario.DataPropertyName = "Usuario";
            this.Usuario.HeaderText = "Usuário";
            this.Usuario.Name = "Usuario";
            this.Usuario.Width = 120;
            // 
            // Tamanho
            // 
            this.Tamanho.DataPropertyName = "Tamanho";
            this.Tamanho.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Tamanho.DefaultCellStyle.Format = "#,##0 bytes";
            this.Tamanho.HeaderText = "Tamanho";
            this.Tamanho.Name = "Tamanho";
            this.Tamanho.Width = 90;
            // 
            // btAbrir
            // 
            this.btAbrir.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btAbrir.Location = new System.Drawing.Point(416, 282);
            this.btAbrir.Name = "btAbrir";
            this.btAbrir.Size = new System.Drawing.Size(75, 23);
            this.btAbrir.TabIndex = 1;
            this.btAbrir.Text = "Abrir";
            this.btAbrir.Click += new System.EventHandler(this.btAbrir_Click);
            // 
            // btFechar
            // 
            this.btFechar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btFechar.Location = new System.Drawing.Point(497, 282);
            this.btFechar.Name = "btFechar";
            this.btFechar.Size = new System.Drawing.Size(75, 23);
            this.btFechar.TabIndex = 2;
            this.btFechar.Text = "Fechar";
            // 
            // FDocumentosVinculados
            // 
            this.AcceptButton = this.btAbrir;
            this.CancelButton = this.btFechar;
            this.ClientSize = new System.Drawing.Size(584, 317);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btAbrir);
            this.Controls.Add(this.btFechar);
            this.MinimizeBox = false;
            this.Name = "FDocumentosVinculados";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
