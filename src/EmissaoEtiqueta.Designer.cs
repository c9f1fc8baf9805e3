using System.Windows.Forms;

namespace Principal
{
    // Declarations of the controls that EmissaoEtiqueta.Controles.cs (InitializeComponent) creates, missing
    // from the first commit. The grid column field Produto shadows the class Principal.Produto here.
    public partial class EmissaoEtiqueta
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnInserir, btnImprimir, btnSalvar;
        private CheckBox checkBoxLimparMemoria;
        private ComboBox cmbUsuario, cmbModeloEtiqueta, cmbPageCode, cbbPortas, comboBoxBackFeed, comboBoxDPI, comboBoxModelo;
        private DataGridView dgvProduto;
        private DataGridViewTextBoxColumn Itens, CodProd, Produto, Resumido, Un, PrecoUnit, PrPromocao, PrGelado, CodFabricante, DiasValidade, PrVEndaPrazo;
        private GroupBox groupBox1, dgvConfiguracaoImpressora;
        private Label label7, label17, label5, label3, label9, label2, label1, label36, lblQuantidade, label13, label16, label10, label4, label6, label8, label11, label12, label14, label15;
        private MenuStrip menuStrip1;
        private NumericUpDown numericUpDownCopias, numericUpDownAvancoEtq, numericUpDownVelocidade, numericUpDownTemperatura;
        private Panel panel7, panel1, panel3, panel2;
        private PrintPreviewDialog previaImpressao;
        private StatusStrip statusStrip1;
        private TextBox txbDescricaoEtiqueta, txbCodigo, txbBuscaProduto, txbNomeProduto, txbCodProduto;
        private ToolStrip toolStrip1;
        private ToolStripButton toolGravar, toolBuscar, toolExcluir, toolLimpar;
        private ToolStripMenuItem menuToolStripMenuItem, excluirToolStripMenuItem, buscarVendaToolStripMenuItem, sairToolStripMenuItem, gravarToolStripMenuItem, imprimirToolStripMenuItem, escolherEtiquetaToolStripMenuItem, importarToolStripMenuItem, entradaDeMercadoriaToolStripMenuItem, todosOsProdutosToolStripMenuItem, produtosEmPromoçãoToolStripMenuItem, todosOsProdutosComEstoqueToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel1, toolStripStatusLabel6, toolStripStatusLabel2, toolStripStatusLabel7, toolStripStatusLabel3, toolStripStatusLabel8, toolStripStatusLabel4, toolStripStatusLabel5, toolUsuariodata;
        private txtInteiro txbQuantidade;
    }
}
