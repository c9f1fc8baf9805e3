namespace Principal.Aplicacoes
{
    partial class TrocaPDV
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
            this.label1 = new System.Windows.Forms.Label();
            this.txbTerminal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbVenda = new System.Windows.Forms.TextBox();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblTrocoFinal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txbProdutoDevolucao = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbQuantidadeDevolucao = new System.Windows.Forms.TextBox();
            this.btnInserirDevolucao = new System.Windows.Forms.Button();
            this.dgvDevolucao = new System.Windows.Forms.DataGridView();
            this.colDevItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevUnidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevQuantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevPreco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevCusto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevEAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txbProdutoVenda = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txbQuantidadeVenda = new System.Windows.Forms.TextBox();
            this.btnInserirVenda = new System.Windows.Forms.Button();
            this.dgvVenda = new System.Windows.Forms.DataGridView();
            this.colVenItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVenCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVenProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVenUnidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVenQuantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVenPreco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVenTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVenCusto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVenEAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.txbTotalDevolucao = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbTotalVenda = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txbTotal = new System.Windows.Forms.TextBox();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.btnFinalizar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevolucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVenda)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.Text = "Terminal";
            this.label1.Name = "label1";
            // 
            // txbTerminal
            // 
            this.txbTerminal.Location = new System.Drawing.Point(12, 28);
            this.txbTerminal.Size = new System.Drawing.Size(60, 20);
            this.txbTerminal.TabIndex = 20;
            this.txbTerminal.ReadOnly = true;
            this.txbTerminal.TabStop = false;
            this.txbTerminal.Name = "txbTerminal";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(82, 10);
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.Text = "Venda";
            this.label2.Name = "label2";
            // 
            // txbVenda
            // 
            this.txbVenda.Location = new System.Drawing.Point(82, 28);
            this.txbVenda.Size = new System.Drawing.Size(90, 20);
            this.txbVenda.TabIndex = 21;
            this.txbVenda.ReadOnly = true;
            this.txbVenda.TabStop = false;
            this.txbVenda.Name = "txbVenda";
            // 
            // lblUsuario
            // 
            this.lblUsuario.Location = new System.Drawing.Point(190, 30);
            this.lblUsuario.Size = new System.Drawing.Size(400, 16);
            this.lblUsuario.Text = "";
            this.lblUsuario.Name = "lblUsuario";
            // 
            // lblTrocoFinal
            // 
            this.lblTrocoFinal.Location = new System.Drawing.Point(620, 20);
            this.lblTrocoFinal.Size = new System.Drawing.Size(360, 30);
            this.lblTrocoFinal.Text = "TROCO:";
            this.lblTrocoFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lblTrocoFinal.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblTrocoFinal.Visible = false;
            this.lblTrocoFinal.Name = "lblTrocoFinal";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 62);
            this.label3.Size = new System.Drawing.Size(300, 18);
            this.label3.Text = "PRODUTOS DEVOLVIDOS";
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.DarkRed;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 84);
            this.label4.Size = new System.Drawing.Size(220, 16);
            this.label4.Text = "Produto (código, EAN ou descrição)";
            this.label4.Name = "label4";
            // 
            // txbProdutoDevolucao
            // 
            this.txbProdutoDevolucao.Location = new System.Drawing.Point(12, 102);
            this.txbProdutoDevolucao.Size = new System.Drawing.Size(250, 20);
            this.txbProdutoDevolucao.TabIndex = 0;
            this.txbProdutoDevolucao.Name = "txbProdutoDevolucao";
            this.txbProdutoDevolucao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbProdutoDevolucao_KeyDown);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(270, 84);
            this.label5.Size = new System.Drawing.Size(60, 16);
            this.label5.Text = "Qtd";
            this.label5.Name = "label5";
            // 
            // txbQuantidadeDevolucao
            // 
            this.txbQuantidadeDevolucao.Location = new System.Drawing.Point(270, 102);
            this.txbQuantidadeDevolucao.Size = new System.Drawing.Size(70, 20);
            this.txbQuantidadeDevolucao.TabIndex = 1;
            this.txbQuantidadeDevolucao.Text = "1";
            this.txbQuantidadeDevolucao.Name = "txbQuantidadeDevolucao";
            // 
            // btnInserirDevolucao
            // 
            this.btnInserirDevolucao.Location = new System.Drawing.Point(350, 98);
            this.btnInserirDevolucao.Size = new System.Drawing.Size(100, 28);
            this.btnInserirDevolucao.TabIndex = 2;
            this.btnInserirDevolucao.Text = "Inserir";
            this.btnInserirDevolucao.UseVisualStyleBackColor = true;
            this.btnInserirDevolucao.Name = "btnInserirDevolucao";
            this.btnInserirDevolucao.Click += new System.EventHandler(this.btnInserirDevolucao_Click);
            // 
            // dgvDevolucao
            // 
            this.dgvDevolucao.AllowUserToAddRows = false;
            this.dgvDevolucao.AllowUserToDeleteRows = false;
            this.dgvDevolucao.BackgroundColor = System.Drawing.Color.White;
            this.dgvDevolucao.Location = new System.Drawing.Point(12, 134);
            this.dgvDevolucao.ReadOnly = true;
            this.dgvDevolucao.RowHeadersVisible = false;
            this.dgvDevolucao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevolucao.Size = new System.Drawing.Size(470, 330);
            this.dgvDevolucao.TabIndex = 5;
            this.dgvDevolucao.Name = "dgvDevolucao";
            this.dgvDevolucao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevItem,
            this.colDevCodigo,
            this.colDevProduto,
            this.colDevUnidade,
            this.colDevQuantidade,
            this.colDevPreco,
            this.colDevTotal,
            this.colDevCusto,
            this.colDevEAN});
            this.dgvDevolucao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grade_KeyDown);
            // 
            // colDevItem
            // 
            this.colDevItem.HeaderText = "Item";
            this.colDevItem.Name = "colDevItem";
            this.colDevItem.ReadOnly = true;
            this.colDevItem.Width = 40;
            // 
            // colDevCodigo
            // 
            this.colDevCodigo.HeaderText = "Código";
            this.colDevCodigo.Name = "colDevCodigo";
            this.colDevCodigo.ReadOnly = true;
            this.colDevCodigo.Width = 60;
            // 
            // colDevProduto
            // 
            this.colDevProduto.HeaderText = "Produto";
            this.colDevProduto.Name = "colDevProduto";
            this.colDevProduto.ReadOnly = true;
            this.colDevProduto.Width = 200;
            // 
            // colDevUnidade
            // 
            this.colDevUnidade.HeaderText = "Un";
            this.colDevUnidade.Name = "colDevUnidade";
            this.colDevUnidade.ReadOnly = true;
            this.colDevUnidade.Width = 40;
            // 
            // colDevQuantidade
            // 
            this.colDevQuantidade.HeaderText = "Qtd";
            this.colDevQuantidade.Name = "colDevQuantidade";
            this.colDevQuantidade.ReadOnly = true;
            this.colDevQuantidade.Width = 60;
            // 
            // colDevPreco
            // 
            this.colDevPreco.HeaderText = "Preço";
            this.colDevPreco.Name = "colDevPreco";
            this.colDevPreco.ReadOnly = true;
            this.colDevPreco.Width = 70;
            // 
            // colDevTotal
            // 
            this.colDevTotal.HeaderText = "Total";
            this.colDevTotal.Name = "colDevTotal";
            this.colDevTotal.ReadOnly = true;
            this.colDevTotal.Width = 70;
            // 
            // colDevCusto
            // 
            this.colDevCusto.HeaderText = "Custo";
            this.colDevCusto.Name = "colDevCusto";
            this.colDevCusto.ReadOnly = true;
            this.colDevCusto.Width = 60;
            this.colDevCusto.Visible = false;
            // 
            // colDevEAN
            // 
            this.colDevEAN.HeaderText = "EAN";
            this.colDevEAN.Name = "colDevEAN";
            this.colDevEAN.ReadOnly = true;
            this.colDevEAN.Width = 60;
            this.colDevEAN.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(500, 62);
            this.label6.Size = new System.Drawing.Size(300, 18);
            this.label6.Text = "PRODUTOS LEVADOS";
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.DarkGreen;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(500, 84);
            this.label7.Size = new System.Drawing.Size(220, 16);
            this.label7.Text = "Produto (código, EAN ou descrição)";
            this.label7.Name = "label7";
            // 
            // txbProdutoVenda
            // 
            this.txbProdutoVenda.Location = new System.Drawing.Point(500, 102);
            this.txbProdutoVenda.Size = new System.Drawing.Size(250, 20);
            this.txbProdutoVenda.TabIndex = 3;
            this.txbProdutoVenda.Name = "txbProdutoVenda";
            this.txbProdutoVenda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbProdutoVenda_KeyDown);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(758, 84);
            this.label8.Size = new System.Drawing.Size(60, 16);
            this.label8.Text = "Qtd";
            this.label8.Name = "label8";
            // 
            // txbQuantidadeVenda
            // 
            this.txbQuantidadeVenda.Location = new System.Drawing.Point(758, 102);
            this.txbQuantidadeVenda.Size = new System.Drawing.Size(70, 20);
            this.txbQuantidadeVenda.TabIndex = 4;
            this.txbQuantidadeVenda.Text = "1";
            this.txbQuantidadeVenda.Name = "txbQuantidadeVenda";
            // 
            // btnInserirVenda
            // 
            this.btnInserirVenda.Location = new System.Drawing.Point(838, 98);
            this.btnInserirVenda.Size = new System.Drawing.Size(100, 28);
            this.btnInserirVenda.TabIndex = 5;
            this.btnInserirVenda.Text = "Inserir";
            this.btnInserirVenda.UseVisualStyleBackColor = true;
            this.btnInserirVenda.Name = "btnInserirVenda";
            this.btnInserirVenda.Click += new System.EventHandler(this.btnInserirVenda_Click);
            // 
            // dgvVenda
            // 
            this.dgvVenda.AllowUserToAddRows = false;
            this.dgvVenda.AllowUserToDeleteRows = false;
            this.dgvVenda.BackgroundColor = System.Drawing.Color.White;
            this.dgvVenda.Location = new System.Drawing.Point(500, 134);
            this.dgvVenda.ReadOnly = true;
            this.dgvVenda.RowHeadersVisible = false;
            this.dgvVenda.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVenda.Size = new System.Drawing.Size(470, 330);
            this.dgvVenda.TabIndex = 5;
            this.dgvVenda.Name = "dgvVenda";
            this.dgvVenda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVenItem,
            this.colVenCodigo,
            this.colVenProduto,
            this.colVenUnidade,
            this.colVenQuantidade,
            this.colVenPreco,
            this.colVenTotal,
            this.colVenCusto,
            this.colVenEAN});
            this.dgvVenda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grade_KeyDown);
            // 
            // colVenItem
            // 
            this.colVenItem.HeaderText = "Item";
            this.colVenItem.Name = "colVenItem";
            this.colVenItem.ReadOnly = true;
            this.colVenItem.Width = 40;
            // 
            // colVenCodigo
            // 
            this.colVenCodigo.HeaderText = "Código";
            this.colVenCodigo.Name = "colVenCodigo";
            this.colVenCodigo.ReadOnly = true;
            this.colVenCodigo.Width = 60;
            // 
            // colVenProduto
            // 
            this.colVenProduto.HeaderText = "Produto";
            this.colVenProduto.Name = "colVenProduto";
            this.colVenProduto.ReadOnly = true;
            this.colVenProduto.Width = 200;
            // 
            // colVenUnidade
            // 
            this.colVenUnidade.HeaderText = "Un";
            this.colVenUnidade.Name = "colVenUnidade";
            this.colVenUnidade.ReadOnly = true;
            this.colVenUnidade.Width = 40;
            // 
            // colVenQuantidade
            // 
            this.colVenQuantidade.HeaderText = "Qtd";
            this.colVenQuantidade.Name = "colVenQuantidade";
            this.colVenQuantidade.ReadOnly = true;
            this.colVenQuantidade.Width = 60;
            // 
            // colVenPreco
            // 
            this.colVenPreco.HeaderText = "Preço";
            this.colVenPreco.Name = "colVenPreco";
            this.colVenPreco.ReadOnly = true;
            this.colVenPreco.Width = 70;
            // 
            // colVenTotal
            // 
            this.colVenTotal.HeaderText = "Total";
            this.colVenTotal.Name = "colVenTotal";
            this.colVenTotal.ReadOnly = true;
            this.colVenTotal.Width = 70;
            // 
            // colVenCusto
            // 
            this.colVenCusto.HeaderText = "Custo";
            this.colVenCusto.Name = "colVenCusto";
            this.colVenCusto.ReadOnly = true;
            this.colVenCusto.Width = 60;
            this.colVenCusto.Visible = false;
            // 
            // colVenEAN
            // 
            this.colVenEAN.HeaderText = "EAN";
            this.colVenEAN.Name = "colVenEAN";
            this.colVenEAN.ReadOnly = true;
            this.colVenEAN.Width = 60;
            this.colVenEAN.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 474);
            this.label9.Size = new System.Drawing.Size(120, 16);
            this.label9.Text = "Total devolvido";
            this.label9.Name = "label9";
            // 
            // txbTotalDevolucao
            // 
            this.txbTotalDevolucao.Location = new System.Drawing.Point(12, 492);
            this.txbTotalDevolucao.Size = new System.Drawing.Size(150, 20);
            this.txbTotalDevolucao.TabIndex = 30;
            this.txbTotalDevolucao.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txbTotalDevolucao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbTotalDevolucao.ReadOnly = true;
            this.txbTotalDevolucao.TabStop = false;
            this.txbTotalDevolucao.Size = new System.Drawing.Size(150, 26);
            this.txbTotalDevolucao.Name = "txbTotalDevolucao";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(180, 474);
            this.label10.Size = new System.Drawing.Size(120, 16);
            this.label10.Text = "Total levado";
            this.label10.Name = "label10";
            // 
            // txbTotalVenda
            // 
            this.txbTotalVenda.Location = new System.Drawing.Point(180, 492);
            this.txbTotalVenda.Size = new System.Drawing.Size(150, 20);
            this.txbTotalVenda.TabIndex = 31;
            this.txbTotalVenda.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txbTotalVenda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbTotalVenda.ReadOnly = true;
            this.txbTotalVenda.TabStop = false;
            this.txbTotalVenda.Size = new System.Drawing.Size(150, 26);
            this.txbTotalVenda.Name = "txbTotalVenda";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(348, 474);
            this.label11.Size = new System.Drawing.Size(150, 16);
            this.label11.Text = "Diferença (a pagar)";
            this.label11.Name = "label11";
            // 
            // txbTotal
            // 
            this.txbTotal.Location = new System.Drawing.Point(348, 492);
            this.txbTotal.Size = new System.Drawing.Size(150, 20);
            this.txbTotal.TabIndex = 32;
            this.txbTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txbTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbTotal.ReadOnly = true;
            this.txbTotal.TabStop = false;
            this.txbTotal.Size = new System.Drawing.Size(150, 26);
            this.txbTotal.Name = "txbTotal";
            // 
            // lblSituacao
            // 
            this.lblSituacao.Location = new System.Drawing.Point(510, 498);
            this.lblSituacao.Size = new System.Drawing.Size(260, 20);
            this.lblSituacao.Text = "";
            this.lblSituacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSituacao.Name = "lblSituacao";
            // 
            // btnFinalizar
            // 
            this.btnFinalizar.Location = new System.Drawing.Point(720, 488);
            this.btnFinalizar.Size = new System.Drawing.Size(120, 34);
            this.btnFinalizar.TabIndex = 6;
            this.btnFinalizar.Text = "Finalizar (F10)";
            this.btnFinalizar.UseVisualStyleBackColor = true;
            this.btnFinalizar.Name = "btnFinalizar";
            this.btnFinalizar.Click += new System.EventHandler(this.btnFinalizar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(850, 488);
            this.btnCancelar.Size = new System.Drawing.Size(120, 34);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Text = "Cancelar (Esc)";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // TrocaPDV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(984, 536);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnFinalizar);
            this.Controls.Add(this.lblSituacao);
            this.Controls.Add(this.txbTotal);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txbTotalVenda);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txbTotalDevolucao);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dgvVenda);
            this.Controls.Add(this.btnInserirVenda);
            this.Controls.Add(this.txbQuantidadeVenda);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txbProdutoVenda);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgvDevolucao);
            this.Controls.Add(this.btnInserirDevolucao);
            this.Controls.Add(this.txbQuantidadeDevolucao);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txbProdutoDevolucao);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblTrocoFinal);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txbVenda);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbTerminal);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrocaPDV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Troca de Mercadorias";
            this.Load += new System.EventHandler(this.TrocaPDV_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrocaPDV_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevolucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVenda)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbTerminal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbVenda;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Label lblTrocoFinal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbProdutoDevolucao;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbQuantidadeDevolucao;
        private System.Windows.Forms.Button btnInserirDevolucao;
        private System.Windows.Forms.DataGridView dgvDevolucao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevUnidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevQuantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevPreco;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevCusto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevEAN;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbProdutoVenda;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txbQuantidadeVenda;
        private System.Windows.Forms.Button btnInserirVenda;
        private System.Windows.Forms.DataGridView dgvVenda;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenUnidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenQuantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenPreco;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenCusto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVenEAN;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbTotalDevolucao;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbTotalVenda;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txbTotal;
        private System.Windows.Forms.Label lblSituacao;
        private System.Windows.Forms.Button btnFinalizar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
