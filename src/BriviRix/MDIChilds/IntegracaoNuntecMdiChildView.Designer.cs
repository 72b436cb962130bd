namespace BriviRix.MDIChilds
{
    partial class IntegracaoNuntecMdiChildView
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
            tbLocalizar = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            elementHost = new System.Windows.Forms.Integration.ElementHost();
            SuspendLayout();
            // 
            // tbLocalizar
            // 
            tbLocalizar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            tbLocalizar.Location = new System.Drawing.Point(612, 9);
            tbLocalizar.Name = "tbLocalizar";
            tbLocalizar.Size = new System.Drawing.Size(234, 21);
            tbLocalizar.TabIndex = 9;
            tbLocalizar.TabStop = false;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.LightSteelBlue;
            label1.Location = new System.Drawing.Point(556, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(52, 13);
            label1.TabIndex = 11;
            label1.Text = "Localizar:";
            // 
            // elementHost
            // 
            elementHost.BackColor = System.Drawing.Color.Transparent;
            elementHost.BackColorTransparent = true;
            elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHost.Location = new System.Drawing.Point(0, 0);
            elementHost.Name = "elementHost";
            elementHost.Size = new System.Drawing.Size(848, 312);
            elementHost.TabIndex = 12;
            elementHost.Visible = false;
            elementHost.Child = null;
            // 
            // IntegracaoNuntecMdiChildView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(848, 312);
            Controls.Add(elementHost);
            Controls.Add(label1);
            Controls.Add(tbLocalizar);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MinimizeBox = false;
            Name = "IntegracaoNuntecMdiChildView";
            ShowInTaskbar = false;
            Text = "269 - Integração Nuntec";
            Load += view_Load;
            ResumeLayout(false);
            PerformLayout();

        }

        private System.Windows.Forms.TextBox tbLocalizar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Integration.ElementHost elementHost;

        #endregion
    }
}
