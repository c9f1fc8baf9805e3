using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Principal.Aplicacoes;

public partial class PreEntradaMercadoria
{
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PreEntradaMercadoria));
        dgvCondicional = new DataGridView();
        btnImportar = new Button();
        chkSelecionarTodos = new CheckBox();
        x = new DataGridViewCheckBoxColumn();
        CodProduto = new DataGridViewTextBoxColumn();
        Produto = new DataGridViewTextBoxColumn();
        Quantidade = new DataGridViewTextBoxColumn();
        CustoUnit = new DataGridViewTextBoxColumn();
        CustoTotal = new DataGridViewTextBoxColumn();
        Usuario = new DataGridViewTextBoxColumn();
        CodPreEntradaMercadoriaD = new DataGridViewTextBoxColumn();
        DataInclusao = new DataGridViewTextBoxColumn();
        ((ISupportInitialize)dgvCondicional).BeginInit();
        SuspendLayout();
        // 
        // dgvCondicional
        // 
        dgvCondicional.AllowUserToAddRows = false;
        dgvCondicional.AllowUserToDeleteRows = false;
        dgvCondicional.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        dgvCondicional.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
        dgvCondicional.BorderStyle = BorderStyle.Fixed3D;
        dgvCondicional.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgvCondicional.Columns.AddRange(new DataGridViewColumn[] { x, CodProduto, Produto, Quantidade, CustoUnit, CustoTotal, Usuario, CodPreEntradaMercadoriaD, DataInclusao });
        dgvCondicional.Location = new System.Drawing.Point(12, 29);
        dgvCondicional.Name = "dgvCondicional";
        dgvCondicional.ReadOnly = true;
        dgvCondicional.RowHeadersVisible = false;
        dgvCondicional.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgvCondicional.Size = new System.Drawing.Size(939, 369);
        dgvCondicional.TabIndex = 114;
        dgvCondicional.CellContentClick += new DataGridViewCellEventHandler(dgvCondicional_CellContentClick);
        // 
        // btnImportar
        // 
        btnImportar.BackColor = System.Drawing.Color.FromArgb(21, 100, 148);
        btnImportar.FlatStyle = FlatStyle.Flat;
        btnImportar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        btnImportar.ForeColor = System.Drawing.Color.White;
        btnImportar.Location = new System.Drawing.Point(12, 406);
        btnImportar.Name = "btnImportar";
        btnImportar.Size = new System.Drawing.Size(939, 32);
        btnImportar.TabIndex = 115;
        btnImportar.Text = "Importar Produtos Selecionados";
        btnImportar.UseVisualStyleBackColor = false;
        btnImportar.Click += new System.EventHandler(btnImportar_Click);
        // 
        // chkSelecionarTodos
        // 
        chkSelecionarTodos.AutoSize = true;
        chkSelecionarTodos.BackColor = System.Drawing.Color.Transparent;
        chkSelecionarTodos.ForeColor = System.Drawing.Color.Black;
        chkSelecionarTodos.Location = new System.Drawing.Point(12, 6);
        chkSelecionarTodos.Name = "chkSelecionarTodos";
        chkSelecionarTodos.Size = new System.Drawing.Size(109, 17);
        chkSelecionarTodos.TabIndex = 128;
        chkSelecionarTodos.Text = "Selecionar Todos";
        chkSelecionarTodos.UseVisualStyleBackColor = false;
        chkSelecionarTodos.Click += new System.EventHandler(chkSelecionarTodos_Click);
        // 
        // x
        // 
        x.HeaderText = "x";
        x.Name = "x";
        x.ReadOnly = true;
        x.Width = 18;
        // 
        // CodProduto
        // 
        CodProduto.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        CodProduto.HeaderText = "Cod Prod";
        CodProduto.Name = "CodProduto";
        CodProduto.ReadOnly = true;
        CodProduto.Width = 80;
        // 
        // Produto
        // 
        Produto.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        Produto.HeaderText = "Produto";
        Produto.Name = "Produto";
        Produto.ReadOnly = true;
        Produto.Width = 260;
        // 
        // Quantidade
        // 
        Quantidade.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        Quantidade.HeaderText = "Quantidade";
        Quantidade.Name = "Quantidade";
        Quantidade.ReadOnly = true;
        // 
        // CustoUnit
        // 
        CustoUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        CustoUnit.HeaderText = "Custo Unit";
        CustoUnit.Name = "CustoUnit";
        CustoUnit.ReadOnly = true;
        // 
        // CustoTotal
        // 
        CustoTotal.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        CustoTotal.HeaderText = "Custo Total";
        CustoTotal.Name = "CustoTotal";
        CustoTotal.ReadOnly = true;
        // 
        // Usuario
        // 
        Usuario.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        Usuario.HeaderText = "Usuário";
        Usuario.Name = "Usuario";
        Usuario.ReadOnly = true;
        Usuario.Width = 120;
        // 
        // CodPreEntradaMercadoriaD
        // 
        CodPreEntradaMercadoriaD.HeaderText = "CodPreEntradaMercadoriaD";
        CodPreEntradaMercadoriaD.Name = "CodPreEntradaMercadoriaD";
        CodPreEntradaMercadoriaD.ReadOnly = true;
        CodPreEntradaMercadoriaD.Visible = false;
        CodPreEntradaMercadoriaD.Width = 165;
        // 
        // DataInclusao
        // 
        DataInclusao.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        DataInclusao.HeaderText = "Data Inclusão";
        DataInclusao.Name = "DataInclusao";
        DataInclusao.ReadOnly = true;
        DataInclusao.Width = 150;
        // 
        // PreEntradaMercadoria
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
        ClientSize = new System.Drawing.Size(965, 450);
        Controls.Add(chkSelecionarTodos);
        Controls.Add(btnImportar);
        Controls.Add(dgvCondicional);
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        KeyPreview = true;
        Name = "PreEntradaMercadoria";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "PreEntradaMercadoria";
        Load += new System.EventHandler(PreEntradaMercadoria_Load);
        KeyDown += new KeyEventHandler(PreEntradaMercadoria_KeyDown);
        KeyPress += new KeyPressEventHandler(PreEntradaMercadoria_KeyPress);
        ((ISupportInitialize)dgvCondicional).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private Conexao conn = new Conexao();
    public List<PreEntradaMercadoriaD> ProdutosSelecionados { get; private set; } = new List<PreEntradaMercadoriaD>();

    private DataGridView dgvCondicional;
    private Button btnImportar;
    private CheckBox chkSelecionarTodos;
    private DataGridViewCheckBoxColumn x;
    private DataGridViewTextBoxColumn CodProduto;
    private DataGridViewTextBoxColumn Produto;
    private DataGridViewTextBoxColumn Quantidade;
    private DataGridViewTextBoxColumn CustoUnit;
    private DataGridViewTextBoxColumn CustoTotal;
    private DataGridViewTextBoxColumn Usuario;
    private DataGridViewTextBoxColumn CodPreEntradaMercadoriaD;
    private DataGridViewTextBoxColumn DataInclusao;
}
