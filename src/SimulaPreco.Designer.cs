// Designer part of SimulaPreco.

namespace Principal
{
    partial class SimulaPreco
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblProduto = new System.Windows.Forms.Label();
            this.lblCusto = new System.Windows.Forms.Label();
            this.txbCusto = new System.Windows.Forms.TextBox();
            this.lblPrecoAtual = new System.Windows.Forms.Label();
            this.txbPrecoAtual = new System.Windows.Forms.TextBox();
            this.lblMargemAtual = new System.Windows.Forms.Label();
            this.txbMargemAtual = new System.Windows.Forms.TextBox();
            this.lblImposto = new System.Windows.Forms.Label();
            this.txbImposto = new System.Windows.Forms.TextBox();
            this.lblFinanceira = new System.Windows.Forms.Label();
            this.txbFinanceira = new System.Windows.Forms.TextBox();
            this.lblDespesaFixa = new System.Windows.Forms.Label();
            this.txbDespesaFixa = new System.Windows.Forms.TextBox();
            this.lblComissao = new System.Windows.Forms.Label();
            this.txbComissao = new System.Windows.Forms.TextBox();
            this.lblMargemLucro = new System.Windows.Forms.Label();
            this.txbMargemLucro = new System.Windows.Forms.TextBox();
            this.lblDesconto = new System.Windows.Forms.Label();
            this.txbDesconto = new System.Windows.Forms.TextBox();
            this.lblPrecoSugerido = new System.Windows.Forms.Label();
            this.lblComparacao = new System.Windows.Forms.Label();
            this.btnFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduto
            // 
            this.lblProduto.Location = new System.Drawing.Point(12, 10);
            this.lblProduto.Size = new System.Drawing.Size(456, 13);
            this.lblProduto.Text = "";
            this.lblProduto.AutoSize = true;
            this.lblProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.TabIndex = 0;
            // 
            // lblCusto
            // 
            this.lblCusto.Location = new System.Drawing.Point(12, 30);
            this.lblCusto.Text = "Custo";
            this.lblCusto.AutoSize = true;
            this.lblCusto.Name = "lblCusto";
            this.lblCusto.TabIndex = 1;
            // 
            // txbCusto
            // 
            this.txbCusto.Location = new System.Drawing.Point(12, 46);
            this.txbCusto.Size = new System.Drawing.Size(130, 20);
            this.txbCusto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbCusto.Name = "txbCusto";
            this.txbCusto.TabIndex = 2;
            this.txbCusto.Leave += new System.EventHandler(this.percentual_Leave);
            // 
            // lblPrecoAtual
            // 
            this.lblPrecoAtual.Location = new System.Drawing.Point(162, 30);
            this.lblPrecoAtual.Text = "Preço Atual";
            this.lblPrecoAtual.AutoSize = true;
            this.lblPrecoAtual.Name = "lblPrecoAtual";
            this.lblPrecoAtual.TabIndex = 3;
            // 
            // txbPrecoAtual
            // 
            this.txbPrecoAtual.Location = new System.Drawing.Point(162, 46);
            this.txbPrecoAtual.Size = new System.Drawing.Size(130, 20);
            this.txbPrecoAtual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoAtual.ReadOnly = true;
            this.txbPrecoAtual.TabStop = false;
            this.txbPrecoAtual.Name = "txbPrecoAtual";
            this.txbPrecoAtual.TabIndex = 4;
            // 
            // lblMargemAtual
            // 
            this.lblMargemAtual.Location = new System.Drawing.Point(312, 30);
            this.lblMargemAtual.Text = "Markup Atual %";
            this.lblMargemAtual.AutoSize = true;
            this.lblMargemAtual.Name = "lblMargemAtual";
            this.lblMargemAtual.TabIndex = 5;
            // 
            // txbMargemAtual
            // 
            this.txbMargemAtual.Location = new System.Drawing.Point(312, 46);
            this.txbMargemAtual.Size = new System.Drawing.Size(130, 20);
            this.txbMargemAtual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMargemAtual.ReadOnly = true;
            this.txbMargemAtual.TabStop = false;
            this.txbMargemAtual.Name = "txbMargemAtual";
            this.txbMargemAtual.TabIndex = 6;
            // 
            // lblImposto
            // 
            this.lblImposto.Location = new System.Drawing.Point(12, 76);
            this.lblImposto.Text = "Impostos %";
            this.lblImposto.AutoSize = true;
            this.lblImposto.Name = "lblImposto";
            this.lblImposto.TabIndex = 7;
            // 
            // txbImposto
            // 
            this.txbImposto.Location = new System.Drawing.Point(12, 92);
            this.txbImposto.Size = new System.Drawing.Size(130, 20);
            this.txbImposto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbImposto.Name = "txbImposto";
            this.txbImposto.TabIndex = 8;
            this.txbImposto.Leave += new System.EventHandler(this.percentual_Leave);
            // 
            // lblFinanceira
            // 
            this.lblFinanceira.Location = new System.Drawing.Point(162, 76);
            this.lblFinanceira.Text = "Financeira %";
            this.lblFinanceira.AutoSize = true;
            this.lblFinanceira.Name = "lblFinanceira";
            this.lblFinanceira.TabIndex = 9;
            // 
            // txbFinanceira
            // 
            this.txbFinanceira.Location = new System.Drawing.Point(162, 92);
            this.txbFinanceira.Size = new System.Drawing.Size(130, 20);
            this.txbFinanceira.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbFinanceira.Name = "txbFinanceira";
            this.txbFinanceira.TabIndex = 10;
            this.txbFinanceira.Leave += new System.EventHandler(this.percentual_Leave);
            // 
            // lblDespesaFixa
            // 
            this.lblDespesaFixa.Location = new System.Drawing.Point(312, 76);
            this.lblDespesaFixa.Text = "Despesas Fixas %";
            this.lblDespesaFixa.AutoSize = true;
            this.lblDespesaFixa.Name = "lblDespesaFixa";
            this.lblDespesaFixa.TabIndex = 11;
            // 
            // txbDespesaFixa
            // 
            this.txbDespesaFixa.Location = new System.Drawing.Point(312, 92);
            this.txbDespesaFixa.Size = new System.Drawing.Size(130, 20);
            this.txbDespesaFixa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbDespesaFixa.Name = "txbDespesaFixa";
            this.txbDespesaFixa.TabIndex = 12;
            this.txbDespesaFixa.Leave += new System.EventHandler(this.percentual_Leave);
            // 
            // lblComissao
            // 
            this.lblComissao.Location = new System.Drawing.Point(12, 118);
            this.lblComissao.Text = "Comissão %";
            this.lblComissao.AutoSize = true;
            this.lblComissao.Name = "lblComissao";
            this.lblComissao.TabIndex = 13;
            // 
            // txbComissao
            // 
            this.txbComissao.Location = new System.Drawing.Point(12, 134);
            this.txbComissao.Size = new System.Drawing.Size(130, 20);
            this.txbComissao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbComissao.Name = "txbComissao";
            this.txbComissao.TabIndex = 14;
            this.txbComissao.Leave += new System.EventHandler(this.percentual_Leave);
            // 
            // lblMargemLucro
            // 
            this.lblMargemLucro.Location = new System.Drawing.Point(162, 118);
            this.lblMargemLucro.Text = "Margem de Lucro %";
            this.lblMargemLucro.AutoSize = true;
            this.lblMargemLucro.Name = "lblMargemLucro";
            this.lblMargemLucro.TabIndex = 15;
            // 
            // txbMargemLucro
            // 
            this.txbMargemLucro.Location = new System.Drawing.Point(162, 134);
            this.txbMargemLucro.Size = new System.Drawing.Size(130, 20);
            this.txbMargemLucro.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMargemLucro.Name = "txbMargemLucro";
            this.txbMargemLucro.TabIndex = 16;
            this.txbMargemLucro.Leave += new System.EventHandler(this.percentual_Leave);
            // 
            // lblDesconto
            // 
            this.lblDesconto.Location = new System.Drawing.Point(312, 118);
            this.lblDesconto.Text = "Desconto %";
            this.lblDesconto.AutoSize = true;
            this.lblDesconto.Name = "lblDesconto";
            this.lblDesconto.TabIndex = 17;
            // 
            // txbDesconto
            // 
            this.txbDesconto.Location = new System.Drawing.Point(312, 134);
            this.txbDesconto.Size = new System.Drawing.Size(130, 20);
            this.txbDesconto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbDesconto.Name = "txbDesconto";
            this.txbDesconto.TabIndex = 18;
            this.txbDesconto.Leave += new System.EventHandler(this.percentual_Leave);
            // 
            // lblPrecoSugerido
            // 
            this.lblPrecoSugerido.Location = new System.Drawing.Point(12, 168);
            this.lblPrecoSugerido.Size = new System.Drawing.Size(400, 20);
            this.lblPrecoSugerido.Text = "";
            this.lblPrecoSugerido.AutoSize = true;
            this.lblPrecoSugerido.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblPrecoSugerido.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblPrecoSugerido.Name = "lblPrecoSugerido";
            this.lblPrecoSugerido.TabIndex = 19;
            // 
            // lblComparacao
            // 
            this.lblComparacao.Location = new System.Drawing.Point(12, 200);
            this.lblComparacao.Size = new System.Drawing.Size(456, 13);
            this.lblComparacao.Text = "";
            this.lblComparacao.AutoSize = true;
            this.lblComparacao.Name = "lblComparacao";
            this.lblComparacao.TabIndex = 20;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(370, 260);
            this.btnFechar.Size = new System.Drawing.Size(100, 23);
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.TabIndex = 21;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // SimulaPreco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Simulação de Preço";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.CancelButton = this.btnFechar;
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.lblComparacao);
            this.Controls.Add(this.lblPrecoSugerido);
            this.Controls.Add(this.txbDesconto);
            this.Controls.Add(this.lblDesconto);
            this.Controls.Add(this.txbMargemLucro);
            this.Controls.Add(this.lblMargemLucro);
            this.Controls.Add(this.txbComissao);
            this.Controls.Add(this.lblComissao);
            this.Controls.Add(this.txbDespesaFixa);
            this.Controls.Add(this.lblDespesaFixa);
            this.Controls.Add(this.txbFinanceira);
            this.Controls.Add(this.lblFinanceira);
            this.Controls.Add(this.txbImposto);
            this.Controls.Add(this.lblImposto);
            this.Controls.Add(this.txbMargemAtual);
            this.Controls.Add(this.lblMargemAtual);
            this.Controls.Add(this.txbPrecoAtual);
            this.Controls.Add(this.lblPrecoAtual);
            this.Controls.Add(this.txbCusto);
            this.Controls.Add(this.lblCusto);
            this.Controls.Add(this.lblProduto);
            this.Name = "SimulaPreco";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SimulaPreco_KeyDown);
            this.Load += new System.EventHandler(this.SimulaPreco_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProduto;
        private System.Windows.Forms.Label lblCusto;
        private System.Windows.Forms.TextBox txbCusto;
        private System.Windows.Forms.Label lblPrecoAtual;
        private System.Windows.Forms.TextBox txbPrecoAtual;
        private System.Windows.Forms.Label lblMargemAtual;
        private System.Windows.Forms.TextBox txbMargemAtual;
        private System.Windows.Forms.Label lblImposto;
        private System.Windows.Forms.TextBox txbImposto;
        private System.Windows.Forms.Label lblFinanceira;
        private System.Windows.Forms.TextBox txbFinanceira;
        private System.Windows.Forms.Label lblDespesaFixa;
        private System.Windows.Forms.TextBox txbDespesaFixa;
        private System.Windows.Forms.Label lblComissao;
        private System.Windows.Forms.TextBox txbComissao;
        private System.Windows.Forms.Label lblMargemLucro;
        private System.Windows.Forms.TextBox txbMargemLucro;
        private System.Windows.Forms.Label lblDesconto;
        private System.Windows.Forms.TextBox txbDesconto;
        private System.Windows.Forms.Label lblPrecoSugerido;
        private System.Windows.Forms.Label lblComparacao;
        private System.Windows.Forms.Button btnFechar;
    }
}
