/*
 * Edits a BasicPeriodoDTO in place: the constructor loads both dates into the pickers, and closing
 * with OK writes them back. Cancel leaves the period untouched.
 */
using System.Drawing;
using System.Windows.Forms;
using DataTransfer.DTO;

namespace GRBase.generico
{
    /// <summary>
    /// Edita as datas inicial e final de um período; OK as grava no próprio período.
    /// </summary>
    public class FEditaPeriodo : Form
    {
        private readonly BasicPeriodoDTO periodo;

        private Label lbDataInicial;
        private DateTimePicker dtDataInicial;
        private Label lbDataFinal;
        private DateTimePicker dtDataFinal;
        private Button btOk;
        private Button btCancelar;

        public FEditaPeriodo(BasicPeriodoDTO periodo)
        {
            this.periodo = periodo;

            InitializeComponent();

            // The period's dates must fall within the picker's allowed range (from 1753 onward),
            // or these assignments throw.
            dtDataInicial.Value = periodo.DataInicial;
            dtDataFinal.Value = periodo.DataFinal;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // .Date drops the time of day, so a picked value of 10/03 14:30 is stored as 10/03
                // 00:00.
                periodo.DataInicial = dtDataInicial.Value.Date;
                periodo.DataFinal = dtDataFinal.Value.Date;
            }

            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            this.lbDataInicial = new System.Windows.Forms.Label();
            this.dtDataInicial = new System.Windows.Forms.DateTimePicker();
            this.lbDataFinal = new System.Windows.Forms.Label();
            this.dtDataFinal = new System.Windows.Forms.DateTimePicker();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbDataInicial
            // 
            this.lbDataInicial.AutoSize = true;
            this.lbDataInicial.Location = new Point(12, 15);
            this.lbDataInicial.Name = "lbDataInicial";
            this.lbDataInicial.Text = "Data inicial:";
            // 
            // dtDataInicial
            // 
            this.dtDataInicial.CustomFormat = "dd/MM/yyyy";
            this.dtDataInicial.Format = DateTimePickerFormat.Custom;
            this.dtDataInicial.Location = new Point(90, 12);
            this.dtDataInicial.Name = "dtDataInicial";
            this.dtDataInicial.Size = new Size(150, 21);
            this.dtDataInicial.TabIndex = 0;
            // 
            // lbDataFinal
            // 
            this.lbDataFinal.AutoSize = true;
            this.lbDataFinal.Location = new Point(12, 42);
            this.lbDataFinal.Name = "lbDataFinal";
            this.lbDataFinal.Text = "Data final:";
            // 
            // dtDataFinal
            // 
            this.dtDataFinal.CustomFormat = "dd/MM/yyyy";
            this.dtDataFinal.Format = DateTimePickerFormat.Custom;
            this.dtDataFinal.Location = new Point(90, 39);
            this.dtDataFinal.Name = "dtDataFinal";
            this.dtDataFinal.Size = new Size(150, 21);
            this.dtDataFinal.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Location = new Point(84, 75);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(75, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.Location = new Point(165, 75);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(75, 23);
            this.btCancelar.TabIndex = 3;
            this.btCancelar.Text = "Cancelar";
            // 
            // FEditaPeriodo
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new Size(254, 110);
            this.Controls.Add(this.lbDataInicial);
            this.Controls.Add(this.dtDataInicial);
            this.Controls.Add(this.lbDataFinal);
            this.Controls.Add(this.dtDataFinal);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEditaPeriodo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Período";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
