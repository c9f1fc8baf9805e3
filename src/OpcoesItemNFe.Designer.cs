using System.Drawing;
using System.Windows.Forms;

namespace Principal
{
    partial class OpcoesItemNFe
    {
        private Panel cabecalho;
        private Label titulo;
        private Label subtitulo;
        private Label lblDescricaoProduto;

        private Panel infoNota;
        private Panel infoProduto;
        private Panel infoItem;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label lblNumeroNotaFiscal;
        private Label lblCodigoProduto;
        private Label lblItem;

        private Panel cardEditar;
        private Panel cardAtualizar;
        private Label tituloEditar;
        private Label textoEditar;
        private Label tituloAtualizar;
        private Label textoAtualizar;
        private Button btnEditar;
        private Button btnAtualizar;

        private Panel rodape;
        private Button btnFechar;
        private Label atalho;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cabecalho = new System.Windows.Forms.Panel();
            this.titulo = new System.Windows.Forms.Label();
            this.subtitulo = new System.Windows.Forms.Label();
            this.lblDescricaoProduto = new System.Windows.Forms.Label();

            this.infoNota = new System.Windows.Forms.Panel();
            this.infoProduto = new System.Windows.Forms.Panel();
            this.infoItem = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblNumeroNotaFiscal = new System.Windows.Forms.Label();
            this.lblCodigoProduto = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();

            this.cardEditar = new System.Windows.Forms.Panel();
            this.cardAtualizar = new System.Windows.Forms.Panel();
            this.tituloEditar = new System.Windows.Forms.Label();
            this.textoEditar = new System.Windows.Forms.Label();
            this.tituloAtualizar = new System.Windows.Forms.Label();
            this.textoAtualizar = new System.Windows.Forms.Label();
            this.btnEditar = new System.Windows.Forms.Button();
            this.btnAtualizar = new System.Windows.Forms.Button();

            this.rodape = new System.Windows.Forms.Panel();
            this.btnFechar = new System.Windows.Forms.Button();
            this.atalho = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.cabecalho.SuspendLayout();
            this.infoNota.SuspendLayout();
            this.infoProduto.SuspendLayout();
            this.infoItem.SuspendLayout();
            this.cardEditar.SuspendLayout();
            this.cardAtualizar.SuspendLayout();
            this.rodape.SuspendLayout();

            this.cabecalho.Name = "cabecalho";
            this.titulo.Name = "titulo";
            this.subtitulo.Name = "subtitulo";
            this.lblDescricaoProduto.Name = "lblDescricaoProduto";
            this.infoNota.Name = "infoNota";
            this.infoProduto.Name = "infoProduto";
            this.infoItem.Name = "infoItem";
            this.label1.Name = "label1";
            this.label3.Name = "label3";
            this.label4.Name = "label4";
            this.lblNumeroNotaFiscal.Name = "lblNumeroNotaFiscal";
            this.lblCodigoProduto.Name = "lblCodigoProduto";
            this.lblItem.Name = "lblItem";
            this.cardEditar.Name = "cardEditar";
            this.cardAtualizar.Name = "cardAtualizar";
            this.tituloEditar.Name = "tituloEditar";
            this.textoEditar.Name = "textoEditar";
            this.tituloAtualizar.Name = "tituloAtualizar";
            this.textoAtualizar.Name = "textoAtualizar";
            this.btnEditar.Name = "btnEditar";
            this.btnAtualizar.Name = "btnAtualizar";
            this.rodape.Name = "rodape";
            this.btnFechar.Name = "btnFechar";
            this.atalho.Name = "atalho";

            // 
            // cabecalho
            // 
            this.cabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.cabecalho.Height = 88;
            this.cabecalho.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);

            this.titulo.Text = "Opções do produto";
            this.titulo.Location = new System.Drawing.Point(24, 15);
            this.titulo.Size = new System.Drawing.Size(560, 32);
            this.titulo.Font = new System.Drawing.Font("Segoe UI", 20.0F, System.Drawing.FontStyle.Bold);
            this.titulo.ForeColor = System.Drawing.Color.White;

            this.subtitulo.Text = "Revise o item da nota ou atualize seus dados cadastrais.";
            this.subtitulo.Location = new System.Drawing.Point(26, 54);
            this.subtitulo.Size = new System.Drawing.Size(560, 22);
            this.subtitulo.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Regular);
            this.subtitulo.ForeColor = System.Drawing.Color.White;

            this.cabecalho.Controls.Add(this.titulo);
            this.cabecalho.Controls.Add(this.subtitulo);

            // 
            // infoNota
            // 
            this.infoNota.Location = new System.Drawing.Point(24, 106);
            this.infoNota.Size = new System.Drawing.Size(180, 68);
            this.infoNota.BackColor = System.Drawing.Color.White;

            this.label1.Location = new System.Drawing.Point(14, 10);
            this.label1.Size = new System.Drawing.Size(155, 18);
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.0F, System.Drawing.FontStyle.Bold);
            this.label1.Text = "NOTA FISCAL";
            this.label1.ForeColor = System.Drawing.Color.FromArgb(80, 112, 119);

            this.lblNumeroNotaFiscal.Location = new System.Drawing.Point(14, 29);
            this.lblNumeroNotaFiscal.Size = new System.Drawing.Size(155, 30);
            this.lblNumeroNotaFiscal.Font = new System.Drawing.Font("Segoe UI", 16.0F, System.Drawing.FontStyle.Bold);
            this.lblNumeroNotaFiscal.ForeColor = System.Drawing.Color.FromArgb(13, 87, 99);
            this.lblNumeroNotaFiscal.Text = "—";

            this.infoNota.Controls.Add(this.label1);
            this.infoNota.Controls.Add(this.lblNumeroNotaFiscal);

            // 
            // infoProduto
            // 
            this.infoProduto.Location = new System.Drawing.Point(220, 106);
            this.infoProduto.Size = new System.Drawing.Size(180, 68);
            this.infoProduto.BackColor = System.Drawing.Color.White;

            this.label3.Location = new System.Drawing.Point(14, 10);
            this.label3.Size = new System.Drawing.Size(155, 18);
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.0F, System.Drawing.FontStyle.Bold);
            this.label3.Text = "CÓDIGO DO PRODUTO";
            this.label3.ForeColor = System.Drawing.Color.FromArgb(80, 112, 119);

            this.lblCodigoProduto.Location = new System.Drawing.Point(14, 29);
            this.lblCodigoProduto.Size = new System.Drawing.Size(155, 30);
            this.lblCodigoProduto.Font = new System.Drawing.Font("Segoe UI", 16.0F, System.Drawing.FontStyle.Bold);
            this.lblCodigoProduto.ForeColor = System.Drawing.Color.FromArgb(13, 87, 99);
            this.lblCodigoProduto.Text = "—";

            this.infoProduto.Controls.Add(this.label3);
            this.infoProduto.Controls.Add(this.lblCodigoProduto);

            // 
            // infoItem
            // 
            this.infoItem.Location = new System.Drawing.Point(416, 106);
            this.infoItem.Size = new System.Drawing.Size(180, 68);
            this.infoItem.BackColor = System.Drawing.Color.White;

            this.label4.Location = new System.Drawing.Point(14, 10);
            this.label4.Size = new System.Drawing.Size(155, 18);
            this.label4.Font = new System.Drawing.Font("Segoe UI", 8.0F, System.Drawing.FontStyle.Bold);
            this.label4.Text = "ITEM";
            this.label4.ForeColor = System.Drawing.Color.FromArgb(80, 112, 119);

            this.lblItem.Location = new System.Drawing.Point(14, 29);
            this.lblItem.Size = new System.Drawing.Size(155, 30);
            this.lblItem.Font = new System.Drawing.Font("Segoe UI", 16.0F, System.Drawing.FontStyle.Bold);
            this.lblItem.ForeColor = System.Drawing.Color.FromArgb(13, 87, 99);
            this.lblItem.Text = "—";

            this.infoItem.Controls.Add(this.label4);
            this.infoItem.Controls.Add(this.lblItem);

            // 
            // lblDescricaoProduto
            // 
            this.lblDescricaoProduto.Text = "Produto selecionado";
            this.lblDescricaoProduto.Location = new System.Drawing.Point(26, 188);
            this.lblDescricaoProduto.Size = new System.Drawing.Size(570, 39);
            this.lblDescricaoProduto.Font = new System.Drawing.Font("Segoe UI", 11.0F, System.Drawing.FontStyle.Bold);
            this.lblDescricaoProduto.ForeColor = System.Drawing.Color.FromArgb(35, 72, 79);
            this.lblDescricaoProduto.AutoEllipsis = true;

            // 
            // cardEditar
            // 
            this.cardEditar.Location = new System.Drawing.Point(24, 238);
            this.cardEditar.Size = new System.Drawing.Size(278, 177);
            this.cardEditar.BackColor = System.Drawing.Color.White;

            this.tituloEditar.Location = new System.Drawing.Point(17, 15);
            this.tituloEditar.Size = new System.Drawing.Size(246, 27);
            this.tituloEditar.Font = new System.Drawing.Font("Segoe UI", 12.0F, System.Drawing.FontStyle.Bold);
            this.tituloEditar.Text = "Editar produto";
            this.tituloEditar.ForeColor = System.Drawing.Color.FromArgb(13, 87, 99);

            this.textoEditar.Location = new System.Drawing.Point(18, 50);
            this.textoEditar.Size = new System.Drawing.Size(240, 53);
            this.textoEditar.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Regular);
            this.textoEditar.Text = "Altere quantidade, preço e dados fiscais no painel da emissão.";
            this.textoEditar.ForeColor = System.Drawing.Color.FromArgb(76, 104, 111);

            this.btnEditar.Location = new System.Drawing.Point(18, 119);
            this.btnEditar.Size = new System.Drawing.Size(242, 40);
            this.btnEditar.Text = "Editar produto";
            this.btnEditar.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold);
            this.btnEditar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnEditar.FlatAppearance.BorderSize = 1;
            this.btnEditar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnEditar.ForeColor = System.Drawing.Color.White;
            this.btnEditar.UseVisualStyleBackColor = false;
            this.btnEditar.Cursor = System.Windows.Forms.Cursors.Hand;

            this.cardEditar.Controls.Add(this.tituloEditar);
            this.cardEditar.Controls.Add(this.textoEditar);
            this.cardEditar.Controls.Add(this.btnEditar);

            // 
            // cardAtualizar
            // 
            this.cardAtualizar.Location = new System.Drawing.Point(318, 238);
            this.cardAtualizar.Size = new System.Drawing.Size(278, 177);
            this.cardAtualizar.BackColor = System.Drawing.Color.White;

            this.tituloAtualizar.Location = new System.Drawing.Point(17, 15);
            this.tituloAtualizar.Size = new System.Drawing.Size(246, 27);
            this.tituloAtualizar.Font = new System.Drawing.Font("Segoe UI", 12.0F, System.Drawing.FontStyle.Bold);
            this.tituloAtualizar.Text = "Atualizar cadastro";
            this.tituloAtualizar.ForeColor = System.Drawing.Color.FromArgb(13, 87, 99);

            this.textoAtualizar.Location = new System.Drawing.Point(18, 50);
            this.textoAtualizar.Size = new System.Drawing.Size(240, 53);
            this.textoAtualizar.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Regular);
            this.textoAtualizar.Text = "Recarregue o NCM e o CEST atuais do cadastro do produto.";
            this.textoAtualizar.ForeColor = System.Drawing.Color.FromArgb(76, 104, 111);

            this.btnAtualizar.Location = new System.Drawing.Point(18, 119);
            this.btnAtualizar.Size = new System.Drawing.Size(242, 40);
            this.btnAtualizar.Text = "Atualizar NCM e CEST";
            this.btnAtualizar.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold);
            this.btnAtualizar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAtualizar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnAtualizar.FlatAppearance.BorderSize = 1;
            this.btnAtualizar.BackColor = System.Drawing.Color.White;
            this.btnAtualizar.ForeColor = System.Drawing.Color.FromArgb(0, 109, 124);
            this.btnAtualizar.UseVisualStyleBackColor = false;
            this.btnAtualizar.Cursor = System.Windows.Forms.Cursors.Hand;

            this.cardAtualizar.Controls.Add(this.tituloAtualizar);
            this.cardAtualizar.Controls.Add(this.textoAtualizar);
            this.cardAtualizar.Controls.Add(this.btnAtualizar);

            // 
            // rodape
            // 
            this.rodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rodape.Height = 62;
            this.rodape.BackColor = System.Drawing.Color.White;

            this.atalho.Text = "Enter: selecionar   |   Esc: fechar";
            this.atalho.Location = new System.Drawing.Point(24, 22);
            this.atalho.Size = new System.Drawing.Size(330, 23);
            this.atalho.Font = new System.Drawing.Font("Segoe UI", 9.0F, System.Drawing.FontStyle.Regular);
            this.atalho.ForeColor = System.Drawing.Color.FromArgb(76, 104, 111);

            this.btnFechar.Text = "Fechar";
            this.btnFechar.Location = new System.Drawing.Point(486, 13);
            this.btnFechar.Size = new System.Drawing.Size(110, 35);
            this.btnFechar.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Regular);
            this.btnFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechar.FlatAppearance.BorderSize = 0;
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.CausesValidation = false;
            this.btnFechar.BackColor = System.Drawing.Color.FromArgb(237, 247, 248);
            this.btnFechar.ForeColor = System.Drawing.Color.FromArgb(43, 81, 87);

            this.rodape.Controls.Add(this.atalho);
            this.rodape.Controls.Add(this.btnFechar);

            // 
            // Form
            // 
            this.Controls.Add(this.cabecalho);
            this.Controls.Add(this.infoNota);
            this.Controls.Add(this.infoProduto);
            this.Controls.Add(this.infoItem);
            this.Controls.Add(this.lblDescricaoProduto);
            this.Controls.Add(this.cardEditar);
            this.Controls.Add(this.cardAtualizar);
            this.Controls.Add(this.rodape);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(620, 497);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.AcceptButton = this.btnEditar;
            this.CancelButton = this.btnFechar;
            this.Name = "OpcoesItemNFe";
            this.Text = "Item da NF-e";
            this.Load += new System.EventHandler(this.OpcoesItemNFe_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpcoesItemNFe_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OpcoesItemNFe_KeyPress);
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);

            this.cabecalho.ResumeLayout(false);
            this.infoNota.ResumeLayout(false);
            this.infoProduto.ResumeLayout(false);
            this.infoItem.ResumeLayout(false);
            this.cardEditar.ResumeLayout(false);
            this.cardAtualizar.ResumeLayout(false);
            this.rodape.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
