namespace Principal.Aplicacoes
{
    partial class SpedFiscal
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
            this.groupBoxPeriodo = new System.Windows.Forms.GroupBox();
            this.cmbEmpresa = new System.Windows.Forms.ComboBox();
            this.lblEmpresa = new System.Windows.Forms.Label();
            this.dateFim = new System.Windows.Forms.DateTimePicker();
            this.dateInicio = new System.Windows.Forms.DateTimePicker();
            this.lblDataFinal = new System.Windows.Forms.Label();
            this.lblDataInicial = new System.Windows.Forms.Label();
            this.groupBoxDestino = new System.Windows.Forms.GroupBox();
            this.txtCaminhoArquivo = new System.Windows.Forms.TextBox();
            this.btnEscolherPasta = new System.Windows.Forms.Button();
            this.lblDestino = new System.Windows.Forms.Label();
            this.groupBoxFiscal = new System.Windows.Forms.GroupBox();
            this.txtCstIcmsPadrao = new System.Windows.Forms.TextBox();
            this.lblCstIcmsPadrao = new System.Windows.Forms.Label();
            this.lblInfoCstIcms = new System.Windows.Forms.Label();
            this.groupBoxInventario = new System.Windows.Forms.GroupBox();
            this.lblInfoInventario = new System.Windows.Forms.Label();
            this.dateInventario = new System.Windows.Forms.DateTimePicker();
            this.lblDataInventario = new System.Windows.Forms.Label();
            this.chkGerarBlocoH = new System.Windows.Forms.CheckBox();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.groupBoxPeriodo.SuspendLayout();
            this.groupBoxDestino.SuspendLayout();
            this.groupBoxFiscal.SuspendLayout();
            this.groupBoxInventario.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPeriodo
            // 
            this.groupBoxPeriodo.Controls.Add(this.cmbEmpresa);
            this.groupBoxPeriodo.Controls.Add(this.lblEmpresa);
            this.groupBoxPeriodo.Controls.Add(this.dateFim);
            this.groupBoxPeriodo.Controls.Add(this.dateInicio);
            this.groupBoxPeriodo.Controls.Add(this.lblDataFinal);
            this.groupBoxPeriodo.Controls.Add(this.lblDataInicial);
            this.groupBoxPeriodo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPeriodo.Location = new System.Drawing.Point(12, 12);
            this.groupBoxPeriodo.Name = "groupBoxPeriodo";
            this.groupBoxPeriodo.Size = new System.Drawing.Size(560, 125);
            this.groupBoxPeriodo.TabIndex = 0;
            this.groupBoxPeriodo.TabStop = false;
            this.groupBoxPeriodo.Text = "Periodo e empresa";
            // 
            // cmbEmpresa
            // 
            this.cmbEmpresa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmpresa.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEmpresa.FormattingEnabled = true;
            this.cmbEmpresa.Location = new System.Drawing.Point(20, 85);
            this.cmbEmpresa.Name = "cmbEmpresa";
            this.cmbEmpresa.Size = new System.Drawing.Size(520, 25);
            this.cmbEmpresa.TabIndex = 5;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.AutoSize = true;
            this.lblEmpresa.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpresa.Location = new System.Drawing.Point(20, 67);
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Size = new System.Drawing.Size(57, 15);
            this.lblEmpresa.TabIndex = 4;
            this.lblEmpresa.Text = "Empresa:";
            // 
            // dateFim
            // 
            this.dateFim.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFim.Location = new System.Drawing.Point(295, 35);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(245, 25);
            this.dateFim.TabIndex = 3;
            this.dateFim.ValueChanged += new System.EventHandler(this.dateFim_ValueChanged);
            // 
            // dateInicio
            // 
            this.dateInicio.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateInicio.Location = new System.Drawing.Point(20, 35);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(245, 25);
            this.dateInicio.TabIndex = 2;
            // 
            // lblDataFinal
            // 
            this.lblDataFinal.AutoSize = true;
            this.lblDataFinal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataFinal.Location = new System.Drawing.Point(295, 17);
            this.lblDataFinal.Name = "lblDataFinal";
            this.lblDataFinal.Size = new System.Drawing.Size(62, 15);
            this.lblDataFinal.TabIndex = 1;
            this.lblDataFinal.Text = "Data final:";
            // 
            // lblDataInicial
            // 
            this.lblDataInicial.AutoSize = true;
            this.lblDataInicial.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataInicial.Location = new System.Drawing.Point(20, 17);
            this.lblDataInicial.Name = "lblDataInicial";
            this.lblDataInicial.Size = new System.Drawing.Size(68, 15);
            this.lblDataInicial.TabIndex = 0;
            this.lblDataInicial.Text = "Data inicial:";
            // 
            // groupBoxDestino
            // 
            this.groupBoxDestino.Controls.Add(this.txtCaminhoArquivo);
            this.groupBoxDestino.Controls.Add(this.btnEscolherPasta);
            this.groupBoxDestino.Controls.Add(this.lblDestino);
            this.groupBoxDestino.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDestino.Location = new System.Drawing.Point(12, 143);
            this.groupBoxDestino.Name = "groupBoxDestino";
            this.groupBoxDestino.Size = new System.Drawing.Size(560, 85);
            this.groupBoxDestino.TabIndex = 1;
            this.groupBoxDestino.TabStop = false;
            this.groupBoxDestino.Text = "Destino do arquivo";
            // 
            // txtCaminhoArquivo
            // 
            this.txtCaminhoArquivo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaminhoArquivo.Location = new System.Drawing.Point(20, 45);
            this.txtCaminhoArquivo.Name = "txtCaminhoArquivo";
            this.txtCaminhoArquivo.ReadOnly = true;
            this.txtCaminhoArquivo.Size = new System.Drawing.Size(420, 23);
            this.txtCaminhoArquivo.TabIndex = 2;
            this.txtCaminhoArquivo.Text = "C:\\ObvaNo\\SPED";
            // 
            // btnEscolherPasta
            // 
            this.btnEscolherPasta.BackColor = System.Drawing.Color.White;
            this.btnEscolherPasta.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnEscolherPasta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEscolherPasta.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEscolherPasta.Location = new System.Drawing.Point(446, 43);
            this.btnEscolherPasta.Name = "btnEscolherPasta";
            this.btnEscolherPasta.Size = new System.Drawing.Size(94, 27);
            this.btnEscolherPasta.TabIndex = 1;
            this.btnEscolherPasta.Text = "Escolher...";
            this.btnEscolherPasta.UseVisualStyleBackColor = false;
            this.btnEscolherPasta.Click += new System.EventHandler(this.btnEscolherPasta_Click);
            // 
            // lblDestino
            // 
            this.lblDestino.AutoSize = true;
            this.lblDestino.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestino.Location = new System.Drawing.Point(20, 25);
            this.lblDestino.Name = "lblDestino";
            this.lblDestino.Size = new System.Drawing.Size(158, 15);
            this.lblDestino.TabIndex = 0;
            this.lblDestino.Text = "Pasta de destino do arquivo:";
            // 
            // groupBoxFiscal
            // 
            this.groupBoxFiscal.Controls.Add(this.lblInfoCstIcms);
            this.groupBoxFiscal.Controls.Add(this.txtCstIcmsPadrao);
            this.groupBoxFiscal.Controls.Add(this.lblCstIcmsPadrao);
            this.groupBoxFiscal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFiscal.Location = new System.Drawing.Point(12, 234);
            this.groupBoxFiscal.Name = "groupBoxFiscal";
            this.groupBoxFiscal.Size = new System.Drawing.Size(560, 85);
            this.groupBoxFiscal.TabIndex = 2;
            this.groupBoxFiscal.TabStop = false;
            this.groupBoxFiscal.Text = "Parametros fiscais";
            // 
            // txtCstIcmsPadrao
            // 
            this.txtCstIcmsPadrao.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCstIcmsPadrao.Location = new System.Drawing.Point(157, 26);
            this.txtCstIcmsPadrao.MaxLength = 3;
            this.txtCstIcmsPadrao.Name = "txtCstIcmsPadrao";
            this.txtCstIcmsPadrao.Size = new System.Drawing.Size(80, 25);
            this.txtCstIcmsPadrao.TabIndex = 1;
            this.txtCstIcmsPadrao.Text = "670";
            // 
            // lblCstIcmsPadrao
            // 
            this.lblCstIcmsPadrao.AutoSize = true;
            this.lblCstIcmsPadrao.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCstIcmsPadrao.Location = new System.Drawing.Point(20, 31);
            this.lblCstIcmsPadrao.Name = "lblCstIcmsPadrao";
            this.lblCstIcmsPadrao.Size = new System.Drawing.Size(131, 15);
            this.lblCstIcmsPadrao.TabIndex = 0;
            this.lblCstIcmsPadrao.Text = "CST/CSOSN ICMS padrao:";
            // 
            // lblInfoCstIcms
            // 
            this.lblInfoCstIcms.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoCstIcms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
            this.lblInfoCstIcms.Location = new System.Drawing.Point(20, 56);
            this.lblInfoCstIcms.Name = "lblInfoCstIcms";
            this.lblInfoCstIcms.Size = new System.Drawing.Size(520, 18);
            this.lblInfoCstIcms.TabIndex = 2;
            this.lblInfoCstIcms.Text = "Quando preenchido, este valor substitui o CST/CSOSN dos itens C170.";
            // 
            // groupBoxInventario
            // 
            this.groupBoxInventario.Controls.Add(this.lblInfoInventario);
            this.groupBoxInventario.Controls.Add(this.dateInventario);
            this.groupBoxInventario.Controls.Add(this.lblDataInventario);
            this.groupBoxInventario.Controls.Add(this.chkGerarBlocoH);
            this.groupBoxInventario.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxInventario.Location = new System.Drawing.Point(12, 325);
            this.groupBoxInventario.Name = "groupBoxInventario";
            this.groupBoxInventario.Size = new System.Drawing.Size(560, 112);
            this.groupBoxInventario.TabIndex = 3;
            this.groupBoxInventario.TabStop = false;
            this.groupBoxInventario.Text = "Inventario de estoque - Bloco H";
            // 
            // lblInfoInventario
            // 
            this.lblInfoInventario.Font = new System.Drawing.Font("Segoe UI", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoInventario.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
            this.lblInfoInventario.Location = new System.Drawing.Point(20, 78);
            this.lblInfoInventario.Name = "lblInfoInventario";
            this.lblInfoInventario.Size = new System.Drawing.Size(520, 20);
            this.lblInfoInventario.TabIndex = 3;
            this.lblInfoInventario.Text = "Usa o saldo do estoque ate a data base e o PrecoCusto do ProdutoPreco.";
            // 
            // dateInventario
            // 
            this.dateInventario.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateInventario.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateInventario.Location = new System.Drawing.Point(157, 48);
            this.dateInventario.Name = "dateInventario";
            this.dateInventario.Size = new System.Drawing.Size(140, 25);
            this.dateInventario.TabIndex = 2;
            // 
            // lblDataInventario
            // 
            this.lblDataInventario.AutoSize = true;
            this.lblDataInventario.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataInventario.Location = new System.Drawing.Point(20, 53);
            this.lblDataInventario.Name = "lblDataInventario";
            this.lblDataInventario.Size = new System.Drawing.Size(131, 15);
            this.lblDataInventario.TabIndex = 1;
            this.lblDataInventario.Text = "Data base inventario:";
            // 
            // chkGerarBlocoH
            // 
            this.chkGerarBlocoH.AutoSize = true;
            this.chkGerarBlocoH.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGerarBlocoH.Location = new System.Drawing.Point(20, 24);
            this.chkGerarBlocoH.Name = "chkGerarBlocoH";
            this.chkGerarBlocoH.Size = new System.Drawing.Size(257, 19);
            this.chkGerarBlocoH.TabIndex = 0;
            this.chkGerarBlocoH.Text = "Gerar Bloco H com inventario de estoque";
            this.chkGerarBlocoH.UseVisualStyleBackColor = true;
            this.chkGerarBlocoH.CheckedChanged += new System.EventHandler(this.chkGerarBlocoH_CheckedChanged);
            // 
            // btnExportar
            // 
            this.btnExportar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(136)))), ((int)(((byte)(229)))));
            this.btnExportar.FlatAppearance.BorderSize = 0;
            this.btnExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportar.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportar.ForeColor = System.Drawing.Color.White;
            this.btnExportar.Location = new System.Drawing.Point(305, 504);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(140, 42);
            this.btnExportar.TabIndex = 6;
            this.btnExportar.Text = "Gerar SPED";
            this.btnExportar.UseVisualStyleBackColor = false;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(57)))), ((int)(((byte)(53)))));
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.White;
            this.btnCancelar.Location = new System.Drawing.Point(451, 504);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(121, 42);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 454);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(560, 25);
            this.progressBar1.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStatus.Location = new System.Drawing.Point(12, 482);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(560, 17);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "Aguardando...";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpedFiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(584, 558);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.groupBoxInventario);
            this.Controls.Add(this.groupBoxFiscal);
            this.Controls.Add(this.groupBoxDestino);
            this.Controls.Add(this.groupBoxPeriodo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpedFiscal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerador de SPED Fiscal - ObvaNo";
            this.Load += new System.EventHandler(this.SpedFiscal_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpedFiscal_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SpedFiscal_KeyPress);
            this.groupBoxPeriodo.ResumeLayout(false);
            this.groupBoxPeriodo.PerformLayout();
            this.groupBoxDestino.ResumeLayout(false);
            this.groupBoxDestino.PerformLayout();
            this.groupBoxFiscal.ResumeLayout(false);
            this.groupBoxFiscal.PerformLayout();
            this.groupBoxInventario.ResumeLayout(false);
            this.groupBoxInventario.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxPeriodo;
        private System.Windows.Forms.ComboBox cmbEmpresa;
        private System.Windows.Forms.Label lblEmpresa;
        private System.Windows.Forms.DateTimePicker dateFim;
        private System.Windows.Forms.DateTimePicker dateInicio;
        private System.Windows.Forms.Label lblDataFinal;
        private System.Windows.Forms.Label lblDataInicial;
        private System.Windows.Forms.GroupBox groupBoxDestino;
        private System.Windows.Forms.TextBox txtCaminhoArquivo;
        private System.Windows.Forms.Button btnEscolherPasta;
        private System.Windows.Forms.Label lblDestino;
        private System.Windows.Forms.GroupBox groupBoxFiscal;
        private System.Windows.Forms.TextBox txtCstIcmsPadrao;
        private System.Windows.Forms.Label lblCstIcmsPadrao;
        private System.Windows.Forms.Label lblInfoCstIcms;
        private System.Windows.Forms.GroupBox groupBoxInventario;
        private System.Windows.Forms.Label lblInfoInventario;
        private System.Windows.Forms.DateTimePicker dateInventario;
        private System.Windows.Forms.Label lblDataInventario;
        private System.Windows.Forms.CheckBox chkGerarBlocoH;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblStatus;
    }
}
