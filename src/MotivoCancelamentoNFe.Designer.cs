using System.Drawing;
using System.Windows.Forms;

namespace Principal
{
    partial class MotivoCancelamentoNFe
    {
        private Label label5;

        private TextBox txbMotivoCancelamento;

        private Button btnGravar;

        private Panel panel3;

        private Panel panel1;

        private Label label1;

        private Label lblQuantidadeCaracteres;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotivoCancelamentoNFe));
            this.label5 = new System.Windows.Forms.Label();
            this.txbMotivoCancelamento = new System.Windows.Forms.TextBox();
            this.btnGravar = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblQuantidadeCaracteres = new Label();
            this.SuspendLayout();
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(132, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 13);
            this.label5.TabIndex = 102;
            this.label5.Text = "Motivo Cancelamento";
            this.txbMotivoCancelamento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbMotivoCancelamento.Location = new System.Drawing.Point(135, 46);
            this.txbMotivoCancelamento.MaxLength = 50;
            this.txbMotivoCancelamento.Name = "txbMotivoCancelamento";
            this.txbMotivoCancelamento.Size = new System.Drawing.Size(381, 20);
            this.txbMotivoCancelamento.TabIndex = 0;
            this.txbMotivoCancelamento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbMotivoCancelamento_KeyDown);
            this.btnGravar.Location = new System.Drawing.Point(441, 72);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(75, 23);
            this.btnGravar.TabIndex = 103;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            this.panel3.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(419, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(143, 128);
            this.panel3.TabIndex = 634;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(103, 93);
            this.panel1.TabIndex = 635;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(132, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 15);
            this.label1.TabIndex = 636;
            this.label1.Text = "QTD Caracteres:";
            this.lblQuantidadeCaracteres.AutoSize = true;
            this.lblQuantidadeCaracteres.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantidadeCaracteres.Location = new System.Drawing.Point(248, 80);
            this.lblQuantidadeCaracteres.Name = "lblQuantidadeCaracteres";
            this.lblQuantidadeCaracteres.Size = new System.Drawing.Size(15, 15);
            this.lblQuantidadeCaracteres.TabIndex = 637;
            this.lblQuantidadeCaracteres.Text = "0";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            base.ClientSize = new System.Drawing.Size(562, 128);
            this.Controls.Add(this.lblQuantidadeCaracteres);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txbMotivoCancelamento);
            this.Controls.Add(this.panel3);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MotivoCancelamentoNFe";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Motivo Cancelamento NFe";
            base.Load += new System.EventHandler(this.MotivoCancelamentoNFe_Load);
            base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MotivoCancelamentoNFe_KeyDown);
            base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MotivoCancelamentoNFe_KeyPress);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
