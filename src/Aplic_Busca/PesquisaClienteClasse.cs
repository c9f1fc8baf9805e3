// The program's form Principal.Aplic_Busca.PesquisaClienteClasse: shows the
// customers BuscaCodigo found for a name or CPF/CNPJ (more than one) and returns the code of the
// one the user picks. Typing filters the list by name or nickname.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplic_Busca
{
    public partial class PesquisaClienteClasse : Form
    {
        /// <summary>
        /// Customers handed in by the caller; it is never null after the constructor and is never
        /// changed, so each search re-filters the same list.
        /// </summary>
        private readonly List<BuscaCodigo.Cliente> clientes;

        /// <summary>Código do cliente escolhido; 0 quando fechado sem escolha.</summary>
        public int codigoRetornado = 0;

        public PesquisaClienteClasse(List<BuscaCodigo.Cliente> listaCliente)
        {
            InitializeComponent();
            // A null list is replaced by an empty one, so the grid opens empty with "0
            // registro(s)" instead of failing in the loop.
            clientes = listaCliente ?? new List<BuscaCodigo.Cliente>();
        }

        private void PesquisaClienteClasse_Load(object sender, EventArgs e)
        {
            // Fills the grid using whatever is in the search box at load time, and moves focus to
            // the grid only when there is a row to pick.
            buscaRegistros();
            if (dgvDados.RowCount > 0)
                dgvDados.Focus();
        }

        private void buscaRegistros()
        {
            dgvDados.Rows.Clear();
            // The filter is trimmed and upper-cased. An empty filter lists every customer.
            string filtro = txbPesquisa.Text.Trim().ToUpper();
            foreach (BuscaCodigo.Cliente cliente in clientes)
            {
                // The match is a case-insensitive substring of the name or nickname, with null
                // read as "". For example, " ana " becomes "ANA", which matches the name
                // "Mariana".
                if (filtro == "" || (cliente.nome ?? "").ToUpper().Contains(filtro) || (cliente.apelido ?? "").ToUpper().Contains(filtro))
                    dgvDados.Rows.Add(cliente.codigo, cliente.nome, cliente.apelido);
            }
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " registro(s)";
        }

        private void selecionaRegistro()
        {
            if (dgvDados.CurrentRow == null)
                return;
            int codigo;
            // Cell 0 holds the code. If it does not parse, codigoRetornado keeps its value (0
            // unless set before), and the form still closes.
            if (int.TryParse(Convert.ToString(dgvDados.CurrentRow.Cells[0].Value), out codigo))
                codigoRetornado = codigo;
            Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppresses Enter so the text box does not also handle the key after the search
                // runs.
                e.SuppressKeyPress = true;
                buscaRegistros();
                if (dgvDados.RowCount > 0)
                    dgvDados.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvDados.RowCount > 0)
                dgvDados.Focus();
        }

        private void dgvDados_DoubleClick(object sender, EventArgs e)
        {
            selecionaRegistro();
        }

        private void dgvDados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                selecionaRegistro();
            }
        }

        private void PesquisaClienteClasse_KeyDown(object sender, KeyEventArgs e)
        {
            // Closing with Escape never touches codigoRetornado, so the caller sees 0.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
