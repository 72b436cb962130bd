/*
 * Modal dialog for one maintenance type. Its three input controls bind two-way to
 * TipoDeManutencaoViewModel and push each keystroke or tick at once, and Salvar hands off to the
 * view model's Salva. On Load the bindings are attached first. Then, in consultation mode, the
 * fields are locked and Salvar is hidden.
 */
using System;
using System.Windows.Forms;
using BriviRix.ViewModels;
using DataTransfer.DTO;
using GRBase.generico;

namespace BriviRix.Views
{
    public class TipoDeManutencaoView : GenericFormModal
    {
        private readonly TipoDeManutencaoViewModel viewModel;

        private Label lbDescricao;
        private TextBox tbDescricao;
        private CheckBox ckIsAtivo;
        private Label lbObservacoes;
        private TextBox tbObservacoes;
        private Button btSalvar;
        private Button btCancelar;

        public TipoDeManutencaoView(TipoDeManutencaoDTO tipoDeManutencao, bool isModoConsulta)
        {
            this.InitializeComponent();
            // The view model is created after InitializeComponent, and binding waits until Load,
            // so the controls and the model both exist before binding.
            this.viewModel = new TipoDeManutencaoViewModel(this, tipoDeManutencao, isModoConsulta);
        }

        public override void AtribuiDataBindings()
        {
            this.tbDescricao.DataBindings.Add("Text", this.viewModel, "Descricao", true, DataSourceUpdateMode.OnPropertyChanged);
            this.ckIsAtivo.DataBindings.Add("Checked", this.viewModel, "IsAtivo", true, DataSourceUpdateMode.OnPropertyChanged);
            this.tbObservacoes.DataBindings.Add("Text", this.viewModel, "Observacoes", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void AplicaModoConsulta()
        {
            this.tbDescricao.ReadOnly = true;
            this.ckIsAtivo.Enabled = false;
            this.tbObservacoes.ReadOnly = true;
            this.btSalvar.Visible = false;
            // With Salvar hidden, the remaining button reads Fechar, and its Cancel DialogResult
            // still closes the dialog.
            this.btCancelar.Text = "Fechar";
        }

        private void view_Load(object sender, EventArgs e)
        {
            this.AtribuiDataBindings();

            if (this.viewModel.IsModoConsulta)
            {
                this.AplicaModoConsulta();
            }
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            this.viewModel.Salva();
        }

        private void InitializeComponent()
        {
            this.lbDescricao = new System.Windows.Forms.Label();
            this.tbDescricao = new System.Windows.Forms.TextBox();
            this.ckIsAtivo = new System.Windows.Forms.CheckBox();
            this.lbObservacoes = new System.Windows.Forms.Label();
            this.tbObservacoes = new System.Windows.Forms.TextBox();
            this.btSalvar = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(12, 15);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Text = "Descrição";
            // 
            // tbDescricao
            // 
            this.tbDescricao.Location = new System.Drawing.Point(90, 12);
            this.tbDescricao.MaxLength = 100;
            this.tbDescricao.Name = "tbDescricao";
            this.tbDescricao.Size = new System.Drawing.Size(300, 20);
            this.tbDescricao.TabIndex = 0;
            // 
            // ckIsAtivo
            // 
            this.ckIsAtivo.AutoSize = true;
            this.ckIsAtivo.Location = new System.Drawing.Point(90, 40);
            this.ckIsAtivo.Name = "ckIsAtivo";
            this.ckIsAtivo.TabIndex = 1;
            this.ckIsAtivo.Text = "Ativo";
            // 
            // lbObservacoes
            // 
            this.lbObservacoes.AutoSize = true;
            this.lbObservacoes.Location = new System.Drawing.Point(12, 68);
            this.lbObservacoes.Name = "lbObservacoes";
            this.lbObservacoes.Text = "Observações";
            // 
            // tbObservacoes
            // 
            this.tbObservacoes.Location = new System.Drawing.Point(90, 65);
            this.tbObservacoes.Multiline = true;
            this.tbObservacoes.Name = "tbObservacoes";
            this.tbObservacoes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbObservacoes.Size = new System.Drawing.Size(300, 80);
            this.tbObservacoes.TabIndex = 2;
            // 
            // btSalvar
            // 
            this.btSalvar.Location = new System.Drawing.Point(234, 155);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new System.Drawing.Size(75, 23);
            this.btSalvar.TabIndex = 3;
            this.btSalvar.Text = "Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(315, 155);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 4;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // TipoDeManutencaoView
            // 
            this.AcceptButton = this.btSalvar;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(404, 190);
            this.Controls.Add(this.lbDescricao);
            this.Controls.Add(this.tbDescricao);
            this.Controls.Add(this.ckIsAtivo);
            this.Controls.Add(this.lbObservacoes);
            this.Controls.Add(this.tbObservacoes);
            this.Controls.Add(this.btSalvar);
            this.Controls.Add(this.btCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TipoDeManutencaoView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tipo de manutenção";
            this.Load += new System.EventHandler(this.view_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
