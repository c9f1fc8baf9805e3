/*
 * Maintains card records, which are rows of the Cliente table with TipoCliente 'CARTAO', through a
 * single WinForms screen. When focus leaves the code box, the row with that code is loaded into
 * the fields. Saving inserts a row when the code box is empty and updates the loaded row
 * otherwise. Deleting is refused when VericaRegistro reports the code in any of five dependent
 * tables. Four lookup boxes (supplier, plan of accounts, cost centre, bank account) turn typed
 * text into a code, either directly or through a search dialog that hands its choice back in the
 * static parametros fields. All database work shares the conn and comando fields, and limpaTela
 * returns the form to its blank new-record state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using Principal.Classes;

namespace Principal
{
	public class Cartao : Form
	{
		private TextBox txbDescricao;
		private Label label8;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem menuToolStripMenuItem;
		private ToolStripMenuItem salvarToolStripMenuItem;
		private ToolStripMenuItem excluirToolStripMenuItem;
		private ToolStripMenuItem clienteToolStripMenuItem;
		private ToolStripMenuItem sairToolStripMenuItem;
		private TextBox txbCodigo;
		private Label label6;
		private Label label1;
		private txtInteiro txbDiasVencimento;
		private ToolStrip toolStrip1;
		private ToolStripButton toolGravar;
		private ToolStripButton toolBuscar;
		private ToolStripButton toolExcluir;
		private ToolStripButton toolLimpar;
		private txtValor txbTaxa;
		private Label label2;
		private Button button2;
		private TextBox txbDescricaoPlanoContas;
		private Label label3;
		private TextBox txbCodPlanoContas;
		private Button button3;
		private TextBox txbDescricaoCentroCusto;
		private Label label15;
		private TextBox txbCodCentroCusto;
		private Button button1;
		private Label label10;
		private TextBox txbCodFornecedor;
		private TextBox txbFornecedor;
		private Panel panel3;
		private Label label13;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripStatusLabel toolStripStatusLabel6;
		private ToolStripStatusLabel toolStripStatusLabel2;
		private ToolStripStatusLabel toolStripStatusLabel7;
		private ToolStripStatusLabel toolStripStatusLabel3;
		private ToolStripStatusLabel toolStripStatusLabel8;
		private ToolStripStatusLabel toolStripStatusLabel4;
		private ToolStripStatusLabel toolStripStatusLabel5;
		private ToolStripStatusLabel toolUsuariodata;
		private ComboBox cmbTipoCartao;
		private Label label7;
		private CheckBox chkInativo;
		private TextBox txbCodConta;
		private TextBox txbNomeConta;
		private Label label24;

		/// <summary>
		/// Connection helper shared by every handler; each statement is bracketed by conectar and
		/// desconectar calls on it.
		/// </summary>
		private Conexao conn = new Conexao();
		/// <summary>
		/// Single command reused for insert, update and delete. Its connection is bound once in
		/// Cartao_Load, and its parameters are cleared before each use so AddWithValue never meets
		/// a name left from an earlier statement.
		/// </summary>
		private SqlCommand comando = new SqlCommand();
		/// <summary>
		/// Used by BuscaCartao to turn each loaded code into its description. Local variables also
		/// named busca in clienteToolStripMenuItem_Click and the lookup handlers hide this field
		/// inside those methods.
		/// </summary>
		private BuscaCampoTabela busca = new BuscaCampoTabela();
		private System.ComponentModel.IContainer components = null;
		public Cartao()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Binds comando to the connection object that conn.conectar returns, which every later
		/// ExecuteNonQuery relies on. It then tries one more open so that a SqlException is shown
		/// as a message, and closes again so no connection stays open while the form is idle.
		/// </summary>
		private void Cartao_Load(object sender, EventArgs e)
		{

			txbCodigo.Focus();

			comando.Connection = conn.conectar();
			// Same default type as limpaTela sets, so a new record starts as a credit card.
			cmbTipoCartao.Text = "Crédito";

			try
			{
				conn.conectar();

			}
			catch (SqlException ex)
			{
				MessageBox.Show("Falha ao efetuar a conexão. Erro: " + ex);
			}

			conn.desconectar();
		}

		/// <summary>
		/// Reached from the F3 menu item and the toolGravar button. Checks run in order:
		/// description, days, then the three fee-related lookups, and the first failure stops the
		/// save. Each later branch builds the same field values and writes them with an INSERT or
		/// an UPDATE.
		/// </summary>
		private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//VALIDAÇÕES-------------------------------------------

			if (txbDescricao.Text == "")
			{
				MessageBox.Show("Fornecedor Não Pode Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			else if (txbDiasVencimento.Text == "")
			{
				MessageBox.Show("Dias Não Pode Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			else
			{
				// When the fee is not zero, it must be booked, so the plan of accounts, the cost
				// centre and the supplier all become required. The code boxes are disabled and are
				// only filled by the lookups on the description boxes, so focus goes to the
				// description box instead. An empty fee is first replaced with "0,00", as
				// txbTaxa_Leave and limpaTela also do.
				if (txbTaxa.Text == "")
					txbTaxa.Text = "0,00";
				// float.Parse reads the text with the current culture's separators, so under a
				// comma-decimal culture "0,00" is 0 and skips these checks, while "2,50" is 2.5
				// and requires all three codes.
				if (float.Parse(txbTaxa.Text) != 0)
				{
					if (txbCodPlanoContas.Text == "")
					{
						MessageBox.Show("Quando possúi taxa, o Plano de Contas deve ser informado!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbDescricaoPlanoContas.Focus();
						return;
					}

					if (txbCodCentroCusto.Text == "")
					{
						MessageBox.Show("Quando possúi taxa, o Centro de Custo deve ser informado!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbDescricaoCentroCusto.Focus();
						return;
					}

					if (txbCodFornecedor.Text == "")
					{
						MessageBox.Show("Quando possúi taxa, Fornecedor deve ser informado!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbFornecedor.Focus();
						return;
					}
				}


				// An empty code box means no record is loaded, so the row is new. A filled box can
				// only come from a load, because BuscaCartao disables the box afterwards.
				if (txbCodigo.Text == "")
				{
					VericaRegistro verifica = new VericaRegistro();


					// The description is checked against Nome in Cliente with an empty code. A
					// true result is treated as a duplicate and blocks the insert.
					if (verifica.buscaRegistro("Nome", "Cliente", txbDescricao.Text, txbCodigo.Text))
					{
						MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}

					else
					{
						string cartao = "";

						// The card type is stored as one letter. The combo lists Crédito, Débito,
						// Alimentação and Refeição. Any other text leaves the code as "".
						if (cmbTipoCartao.Text == "Crédito")
							cartao = "C";
						else if (cmbTipoCartao.Text == "Débito")
							cartao = "D";
						else if (cmbTipoCartao.Text == "Alimentação")
							cartao = "A";
						else if (cmbTipoCartao.Text == "Refeição")
							cartao = "R";

						//taxa
						string taxa = txbTaxa.Text;
						// Turns the displayed Brazilian-style number into dot-decimal text. For
						// example "1.234,56" loses its thousands dot to become "1234,56", then the
						// comma becomes a dot, giving "1234.56".
						taxa = taxa.Replace(".", "");
						taxa = taxa.Replace(',', '.');

						//dias
						string dias = txbDiasVencimento.Text;
						// A days entry that is not an integer throws here, before the connection
						// is reopened, so nothing is written.
						int ConvDia = int.Parse(dias);

						// Inactive flag stored as "S" or "N", matching the isnull(Inativo, 'N')
						// default that BuscaCartao reads back.
						string inativo = "N";
						if (chkInativo.Checked)
							inativo = "S";

						//.............  Inserindo os Dados na Tabela
						conn.desconectar();
						// Closing first and then reopening gives the statement a fresh open
						// connection, whatever state earlier handlers left it in.
						conn.conectar();
						comando.Parameters.Clear();
						// Apelido receives the same @nome as Nome. TipoCliente is fixed to
						// 'CARTAO', the value that BuscaCartao and the delete filter on, and
						// getdate() takes the timestamp on the server.
						comando.CommandText = "INSERT INTO Cliente(Nome, Apelido, TipoCartao, Dias, TipoCliente, DataHoraUltimaGravacao, UsuarioUltimaGravacao, TaxaCartao, CodPlanoContas, CodCentroCusto, CodFornecedor, Inativo, CodConta) " +
											  "VALUES (@nome, @nome, @cartao, @dias, 'CARTAO', getdate(), @usuario, @taxa, " +
												"@codPlanoContas, @codCentroCusto, @codFornecedor, @inativo, @codConta)";
						comando.Parameters.AddWithValue("@nome", txbDescricao.Text);
						comando.Parameters.AddWithValue("@cartao", cartao);
						comando.Parameters.AddWithValue("@dias", dias);
						// Concatenating with "" turns a null user into an empty string, so the
						// parameter value is never null.
						comando.Parameters.AddWithValue("@usuario", parametros.usuario + "");
						comando.Parameters.AddWithValue("@taxa", taxa);
						comando.Parameters.AddWithValue("@codPlanoContas", txbCodPlanoContas.Text);
						comando.Parameters.AddWithValue("@codCentroCusto", txbCodCentroCusto.Text);
						comando.Parameters.AddWithValue("@codFornecedor", txbCodFornecedor.Text);
						comando.Parameters.AddWithValue("@inativo", inativo);
						comando.Parameters.AddWithValue("@codConta", txbCodConta.Text);
						comando.ExecuteNonQuery();
						conn.desconectar();
						// The form is cleared before the success message, so it is already blank
						// for the next entry while the message shows.
						limpaTela();
						MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}

				else //..............  Alterando os Dados da Tabela
				{
					// Same letter mapping as the insert branch. Text outside the four known types
					// leaves the code as "".
					string cartao = "";

					if (cmbTipoCartao.Text == "Crédito")
						cartao = "C";
					else if (cmbTipoCartao.Text == "Débito")
						cartao = "D";
					else if (cmbTipoCartao.Text == "Alimentação")
						cartao = "A";
					else if (cmbTipoCartao.Text == "Refeição")
						cartao = "R";

					//taxa
					string taxa = txbTaxa.Text;
					// Same dot-then-comma conversion as the insert branch, so "1.234,56" is sent
					// as "1234.56".
					taxa = taxa.Replace(".", "");
					taxa = taxa.Replace(',', '.');

					//dias
					string dias = txbDiasVencimento.Text;
					int ConvDia = int.Parse(dias);

					string inativo = "N";
					if (chkInativo.Checked)
						inativo = "S";
					conn.desconectar();
					conn.conectar();
					comando.Parameters.Clear();
					// Rewrites every edited column of the row whose codigo matches the disabled
					// code box, and refreshes the audit columns with getdate() and the current
					// user.
					comando.CommandText = "update Cliente set Nome = @nome, Apelido = @nome, TipoCartao = @cartao, Dias = @dias, TipoCliente = 'CARTAO', DataHoraUltimaGravacao = getdate(), " +
											  "UsuarioUltimaGravacao = @usuario, TaxaCartao = @taxa, CodPlanoContas = @codPlanoContas, CodCentroCusto = @codCentroCusto, " +
											  "CodFornecedor = @codFornecedor, Inativo = @inativo, CodConta = @codConta where  codigo = @codigo";
					comando.Parameters.AddWithValue("@nome", txbDescricao.Text);
					comando.Parameters.AddWithValue("@cartao", cartao);
					comando.Parameters.AddWithValue("@dias", dias);
					comando.Parameters.AddWithValue("@usuario", parametros.usuario + "");
					comando.Parameters.AddWithValue("@taxa", taxa);
					comando.Parameters.AddWithValue("@codPlanoContas", txbCodPlanoContas.Text);
					comando.Parameters.AddWithValue("@codCentroCusto", txbCodCentroCusto.Text);
					comando.Parameters.AddWithValue("@codFornecedor", txbCodFornecedor.Text);
					comando.Parameters.AddWithValue("@inativo", inativo);
					comando.Parameters.AddWithValue("@codConta", txbCodConta.Text);
					comando.Parameters.AddWithValue("@codigo", txbCodigo.Text);
					comando.ExecuteNonQuery();
					conn.desconectar();
					limpaTela();
					MessageBox.Show("Atualização Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);

				}


			}

		}

		/// <summary>
		/// KeyPreview is on, so this runs before the focused control's own KeyDown. ESC (key value
		/// 27) closes the form when no record is loaded and clears it when one is.
		/// </summary>
		private void Cartao_KeyDown(object sender, KeyEventArgs e)
		{
			//--fechar a TELA PELO ESC------//
			if (e.KeyValue.Equals(27)) // aqui estou falando que quando for pressionada a tecla ESC a aplicação será fechada
			{
				if (txbCodigo.Text == "")
				{
					this.Close();
				}

				else
				{
					limpaTela();
				}


			}

			if (e.KeyCode == Keys.Return) //Pressionar enter
			{
				// Makes Enter act like Tab, and Shift+Enter like Shift+Tab ("+{TAB}"), following
				// the TabIndex order set in InitializeComponent. Leaving the code box this way
				// fires txbCodigo_Leave and so loads the record.
				SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
			}
		}

		private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
		{

			// DialogResult.Yes.ToString() is "Yes", so after upper-casing only the Yes button
			// passes this test.
			if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
			{
				VericaRegistro verifica = new VericaRegistro();

				// The checks run in order, and the first table that reports the code blocks the
				// delete with the same message. Only when none of the five report it does the row
				// get removed.
				if (verifica.buscaRegistro("CodCliente", "VendaC", txbCodigo.Text, ""))
				{
					MessageBox.Show("Cadastro não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				else if (verifica.buscaRegistro("CodCliente", "OrcamentoC", txbCodigo.Text, ""))
				{
					MessageBox.Show("Cadastro não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				else if (verifica.buscaRegistro("CodCliente", "CondicionalC", txbCodigo.Text, ""))
				{
					MessageBox.Show("Cadastro não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				else if (verifica.buscaRegistro("CodCliente", "NotaFiscalC", txbCodigo.Text, ""))
				{
					MessageBox.Show("Cadastro não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				else if (verifica.buscaRegistro("CodCliente", "ContaReceber", txbCodigo.Text, ""))
				{
					MessageBox.Show("Cadastro não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				else
				{
					// The deletion is logged under the description before the row is removed.
					Variaveis.InsereLog insere = new Variaveis.InsereLog();
					insere.insereLog(txbDescricao.Text, "CARTAO", "DELETE", txbDescricao.Text);

					conn.conectar();
					comando.Parameters.Clear();
					// The TipoCliente filter limits the delete to card rows even if the code
					// matches another kind of Cliente row.
					comando.CommandText = "delete from Cliente where Codigo = @codigo and TipoCliente = 'CARTAO'";
					comando.Parameters.AddWithValue("@codigo", txbCodigo.Text);
					comando.ExecuteNonQuery();
					conn.desconectar();
					limpaTela();
					MessageBox.Show("Cadastro Excluido com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}




			}

			else
			{
				// Answering No cancels the delete and only shows this warning.
				MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Reached from F2 and the toolBuscar button. parametros.codigo is reset to 0 so that
		/// closing the search dialog without a choice leaves it at 0 and nothing is filled. A
		/// chosen code is written to the code box, which limpaTela has focused, and the record
		/// loads when focus leaves that box.
		/// </summary>
		private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			parametros.codigo = 0;
			limpaTela();


			// A search form type, distinct from this class's BuscaCartao method; it reports its
			// choice through parametros.codigo.
			BuscaCartao busca = new BuscaCartao();

			limpaTela();

			busca.ShowDialog();

			if (parametros.codigo != 0)
				txbCodigo.Text = parametros.codigo.ToString();

		}

		/// <summary>
		/// Enter has already become a Tab in Cartao_KeyDown; marking it handled here stops the key
		/// press from also reaching the control.
		/// </summary>
		private void Cartao_KeyPress(object sender, KeyPressEventArgs e)
		{
			//impede o som do enter
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// ESC handling mirrors Cartao_KeyDown. Enter needs no code here because the form-level
		/// handler already turns it into a Tab.
		/// </summary>
		private void txbCodigo_KeyDown(object sender, KeyEventArgs e)
		{
			//--fechar a TELA PELO ESC------------------------------/
			if (e.KeyValue.Equals(27)) // aqui estou falando que quando for pressionada a tecla ESC a aplicação será fechada
			{
				if (txbCodigo.Text == "")
				{
					this.Close();
				}

				else
				{
					limpaTela();
				}


			}
			//--pressionar enter-----------------------------------/
			if (e.KeyCode == Keys.Return)
			{
			}
		}

		/// <summary>
		/// Fills the form from the card row whose code is in txbCodigo, and does nothing beyond
		/// closing the connection when the box is empty. Any exception while loading, whether from
		/// SQL or from parsing, is reported as "not found" and the form is cleared.
		/// </summary>
		private void BuscaCartao()
		{
			if (txbCodigo.Text == "")
			{
			}

			else
			{
				conn.desconectar();

				try
				{
					conn.desconectar();

					// Style 103 gives dd/mm/yyyy and style 14 gives hh:mi:ss:mmm, which VARCHAR(8)
					// cuts to hh:mi:ss, so the status shows for example "25/03/2024 14:05:09".
					// isnull supplies 0 for a missing fee and 'N' for a missing inactive flag.
					string sql = "select Nome, TipoCartao, Dias, CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) + ' '  + convert(VARCHAR(8), DataHoraUltimaGravacao, 14) as DataHoraUltimaGravacao, UsuarioUltimaGravacao, isnull(TaxaCartao,0) TaxaCartao, " +
								 "CodPlanoContas, CodCentroCusto, CodFornecedor, isnull(Inativo, 'N') Inativo, CodConta FROM Cliente WHERE codigo = @codigo and TipoCliente = 'CARTAO'";

					SqlCommand read = new SqlCommand(sql, conn.conectar());

					conn.conectar();

					SqlCommand cmdLerGrupo2 = new SqlCommand(sql, conn.conectar());
					cmdLerGrupo2.Parameters.AddWithValue("@codigo", txbCodigo.Text);

					conn.conectar();

					SqlDataReader reader2 = cmdLerGrupo2.ExecuteReader();


					// No row with this code and TipoCliente 'CARTAO' clears the form and returns
					// after closing the connection.
					if (!reader2.HasRows)
					{
						limpaTela();
						MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
						conn.desconectar();
						return;
					}

					if (reader2.HasRows)
					{
						while (reader2.Read())
						{
							// The fee goes through ToString and the current culture's float.Parse,
							// and is shown again below with "N2": 2.5 becomes "2,50" under a
							// comma-decimal culture.
							float convtaxa = float.Parse(reader2["TaxaCartao"].ToString());


							txbDescricao.Text = reader2[0].ToString();
							// Maps the stored letter back to its combo text. An unknown letter
							// leaves the combo text as it was.
							if (reader2[1].ToString() == "C")
								cmbTipoCartao.Text = "Crédito";
							else if (reader2[1].ToString() == "D")
								cmbTipoCartao.Text = "Débito";
							else if (reader2[1].ToString() == "A")
								cmbTipoCartao.Text = "Alimentação";
							else if (reader2[1].ToString() == "R")
								cmbTipoCartao.Text = "Refeição";

							// Only ever set to true here. It relies on limpaTela having cleared
							// the box, which happens on every path to a new code, because the code
							// box stays disabled after a load.
							if (reader2["Inativo"].ToString() == "S")
								chkInativo.Checked = true;

							txbDiasVencimento.Text = reader2[2].ToString();
							// Status label shows the last user followed by the formatted timestamp
							// from the query.
							toolUsuariodata.Text = reader2[4].ToString() + " " + reader2[3].ToString();
							txbCodCentroCusto.Text = reader2["CodCentroCusto"].ToString();
							txbCodPlanoContas.Text = reader2["CodPlanoContas"].ToString();
							// Each stored code is turned into its description through the shared
							// busca helper, so the lookup boxes show text rather than codes.
							txbDescricaoCentroCusto.Text = busca.buscaCampoTabela("Descricao", "CentroCusto", txbCodCentroCusto.Text);
							txbDescricaoPlanoContas.Text = busca.buscaCampoTabela("Descricao", "PlanoContas", txbCodPlanoContas.Text);
							txbCodFornecedor.Text = reader2["CodFornecedor"].ToString();
							txbFornecedor.Text = busca.buscaCampoTabela("Nome", "Fornecedor", txbCodFornecedor.Text);
							txbTaxa.Text = convtaxa.ToString("N2");
							txbCodConta.Text = reader2["CodConta"].ToString();
							txbNomeConta.Text = busca.buscaCampoTabela("Descricao", "ContaBancaria", txbCodConta.Text);

						}
					}


					// Locks the loaded code so a later save updates this row. Only limpaTela
					// enables the box again.
					txbCodigo.Enabled = false;


				}
				catch (Exception)
				{
					limpaTela();

					MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
					txbCodigo.Focus();
				}

			}

			// Closes the connection on both the empty-code path and the normal path; the no-rows
			// path has already closed it before returning.
			conn.desconectar();


		}

		private void txbCodigo_Leave(object sender, EventArgs e)
		{
			BuscaCartao();
		}

		/// <summary>
		/// Resets every field to the new-record state: empty codes, fee "0,00", type Crédito,
		/// inactive unchecked. It also re-enables and focuses the code box, so the next save is an
		/// insert.
		/// </summary>
		private void limpaTela()
		{

			txbCodFornecedor.Text = "";
			chkInativo.Checked = false;
			txbFornecedor.Text = "";
			txbCodCentroCusto.Text = "";
			txbDescricaoCentroCusto.Text = "";
			txbCodPlanoContas.Text = "";
			txbDescricaoPlanoContas.Text = "";
			txbTaxa.Text = "0,00";
			txbCodigo.Enabled = true;
			txbCodigo.Text = "";
			txbCodigo.Focus();
			cmbTipoCartao.Text = "Crédito";
			txbDescricao.Text = "";
			txbDiasVencimento.Text = "";
			toolUsuariodata.Text = "";
			txbCodConta.Text = "";
			txbNomeConta.Text = "";

		}

		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			limpaTela();
		}

		/// <summary>
		/// Keeps the fee from staying empty, so float.Parse in the save always receives a number.
		/// </summary>
		private void txbTaxa_Leave(object sender, EventArgs e)
		{
			if (txbTaxa.Text == "")
				txbTaxa.Text = "0,00";
		}

		/// <summary>
		/// Turns the plan-of-accounts description box into a code. Empty text clears the code. Text
		/// starting with a digit is looked up as an exact code; any other text is searched as part
		/// of a description. One match fills both boxes, and several open PesquisaPlanoContas.
		/// </summary>
		private void txbDescricaoPlanoContas_Leave(object sender, EventArgs e)
		{
			try
			{
				if (txbDescricaoPlanoContas.Text == "")
				{
					txbCodPlanoContas.Text = "";
					return;
				}

				if (char.IsDigit(txbDescricaoPlanoContas.Text[0]))//Caso seja Pesquisa por codigo
				{

					try
					{
						conn.desconectar();

						// Both branches offer only rows whose Codigo characters 9 to 11 compare
						// unequal to 0.
						string sql = "SELECT Codigo, Descricao FROM PlanoContas WHERE SUBSTRING(Codigo, 9, 3) <> 0 and codigo = @codigo";

						SqlCommand cmdLerGrupo2 = new SqlCommand(sql, conn.conectar());
						cmdLerGrupo2.Parameters.AddWithValue("@codigo", txbDescricaoPlanoContas.Text);

						conn.conectar();

						using (IDataReader reader2 = cmdLerGrupo2.ExecuteReader())
						{
							// The result of Read is ignored. When no row matches, the indexing
							// below throws InvalidOperationException, and the catch clears both
							// boxes and reports "not found".
							reader2.Read();

							txbCodPlanoContas.Text = reader2[0].ToString();
							txbDescricaoPlanoContas.Text = reader2[1].ToString();

						}




					}
					catch (Exception)
					{
						txbCodPlanoContas.Focus();
						txbCodPlanoContas.Text = "";
						txbDescricaoPlanoContas.Text = "";
						MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbDescricaoPlanoContas.Focus();

					}
				}
				else//Caso seja pesquisa por Nome
				{
					conn.desconectar();

					// The wildcards match the text anywhere in the description; for example "TAXA"
					// matches both "TAXA CARTAO" and "OUTRAS TAXAS".
					string sql = "SELECT Codigo, Descricao FROM PlanoContas WHERE SUBSTRING(Codigo, 9, 3) <> 0 and Descricao like  '%' + @pesquisa + '%'";

					SqlCommand cmdLerGrupo2 = new SqlCommand(sql, conn.conectar());
					cmdLerGrupo2.Parameters.AddWithValue("@pesquisa", txbDescricaoPlanoContas.Text);

					conn.conectar();

					SqlDataReader reader2 = cmdLerGrupo2.ExecuteReader();

					if (!reader2.HasRows)
					{
						MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbDescricaoPlanoContas.Text = "";
						txbCodPlanoContas.Text = "";
						conn.desconectar();
						txbDescricaoPlanoContas.Focus();

						return;
					}

					int conta = 0;

					string cod = "";
					string nome = "";

					// Counts the rows and keeps only the last one. Its values are used only when
					// exactly one row matched.
					while (reader2.Read())
					{
						cod = reader2[0].ToString();
						nome = reader2[1].ToString();

						conta += 1;
					}


					// Several matches open the search dialog, seeded with the typed text through
					// parametros.pesquisa. Here an empty parametros.codigoplanocontas means
					// nothing was picked; the other lookups use parametros.codigo with 0 for that.
					if (conta != 1)
					{
						conn.desconectar();
						parametros.codigoplanocontas = "";
						parametros.pesquisa = txbDescricaoPlanoContas.Text;

						PesquisaPlanoContas busca = new PesquisaPlanoContas();
						busca.ShowDialog();

						if (parametros.codigoplanocontas != "")
						{
							// The dialog hands back the chosen description in parametros.pesquisa
							// and the chosen code in parametros.codigoplanocontas.
							txbDescricaoPlanoContas.Text = parametros.pesquisa;
							txbCodPlanoContas.Text = parametros.codigoplanocontas;
						}
						else txbDescricaoPlanoContas.Focus();

					}

					else
					{
						txbDescricaoPlanoContas.Text = nome;
						txbCodPlanoContas.Text = cod;
					}
				}

				conn.desconectar();

			}
			catch (Exception ex)
			{
				// Catches errors the inner try does not cover, such as a failing query in the
				// description-search branch.
				MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same flow as the plan-of-accounts lookup, applied to CentroCusto without the code
		/// filter. Here the code is numeric and travels through parametros.codigo.
		/// </summary>
		private void txbDescricaoCentroCusto_Leave(object sender, EventArgs e)
		{
			try
			{
				if (txbDescricaoCentroCusto.Text == "")
				{
					txbCodCentroCusto.Text = "";
					return;
				}

				if (char.IsDigit(txbDescricaoCentroCusto.Text[0]))//Caso seja Pesquisa por codigo
				{

					try
					{
						conn.desconectar();

						string sql = "SELECT Codigo, Descricao FROM CentroCusto WHERE codigo = @codigo";

						SqlCommand cmdLerGrupo2 = new SqlCommand(sql, conn.conectar());
						cmdLerGrupo2.Parameters.AddWithValue("@codigo", txbDescricaoCentroCusto.Text);

						conn.conectar();

						using (IDataReader reader2 = cmdLerGrupo2.ExecuteReader())
						{
							reader2.Read();



							txbCodCentroCusto.Text = reader2[0].ToString();


							txbDescricaoCentroCusto.Text = reader2[1].ToString();
						}




					}
					catch (Exception)
					{
						txbCodCentroCusto.Focus();
						txbCodCentroCusto.Text = "";
						txbDescricaoCentroCusto.Text = "";
						MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbDescricaoCentroCusto.Focus();

					}
				}
				else//Caso seja pesquisa por Nome
				{
					conn.desconectar();

					string sql = "SELECT Codigo, Descricao FROM CentroCusto WHERE Descricao like  '%' + @pesquisa + '%'";

					SqlCommand cmdLerGrupo2 = new SqlCommand(sql, conn.conectar());
					cmdLerGrupo2.Parameters.AddWithValue("@pesquisa", txbDescricaoCentroCusto.Text);

					conn.conectar();

					SqlDataReader reader2 = cmdLerGrupo2.ExecuteReader();

					if (!reader2.HasRows)
					{
						MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbDescricaoCentroCusto.Text = "";
						txbCodCentroCusto.Text = "";
						conn.desconectar();
						txbDescricaoCentroCusto.Focus();
						return;
					}

					int conta = 0;

					int cod = 0;
					string nome = "";

					while (reader2.Read())
					{
						// Convert.ToInt32 throws on a non-numeric Codigo; the outer catch then
						// shows the exception message.
						cod = Convert.ToInt32(reader2[0].ToString());
						nome = reader2[1].ToString();

						conta += 1;
					}


					if (conta != 1)
					{
						conn.desconectar();
						// Reset to 0 so that a dialog closed without a choice is recognised below.
						// The same static field is also used by clienteToolStripMenuItem_Click.
						parametros.codigo = 0;
						parametros.pesquisa = txbDescricaoCentroCusto.Text;

						PesquisaCentroCusto busca = new PesquisaCentroCusto();
						busca.ShowDialog();

						if (parametros.codigo != 0)
						{
							txbDescricaoCentroCusto.Text = parametros.pesquisa;
							txbCodCentroCusto.Text = parametros.codigo.ToString();
						}
						else txbDescricaoCentroCusto.Focus();
					}

					else
					{
						txbDescricaoCentroCusto.Text = nome;
						txbCodCentroCusto.Text = cod.ToString();
					}
				}

				conn.desconectar();

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same flow for suppliers. Both branches offer only rows with Inativo = 'N', so an
		/// inactive supplier is reported as not found.
		/// </summary>
		private void txbFornecedor_Leave(object sender, EventArgs e)
		{
			try
			{
				if (txbFornecedor.Text == "")
				{
					txbCodFornecedor.Text = "";
					return;
				}

				if (char.IsDigit(txbFornecedor.Text[0]))//Caso seja Pesquisa por codigo
				{

					try
					{
						conn.desconectar();

						string sql = "SELECT Codigo, Nome FROM Fornecedor WHERE Inativo = 'N' and codigo = @codigo";

						SqlCommand cmdLerGrupo2 = new SqlCommand(sql, conn.conectar());
						cmdLerGrupo2.Parameters.AddWithValue("@codigo", txbFornecedor.Text);

						conn.conectar();

						using (IDataReader reader2 = cmdLerGrupo2.ExecuteReader())
						{
							reader2.Read();

							txbCodFornecedor.Text = reader2[0].ToString();
							txbFornecedor.Text = reader2[1].ToString();

						}




					}
					catch (Exception)
					{
						txbFornecedor.Focus();
						txbCodFornecedor.Text = "";
						txbFornecedor.Text = "";
						MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbFornecedor.Focus();

					}
				}
				else//Caso seja pesquisa por Nome
				{
					conn.desconectar();

					string sql = "SELECT Codigo, Nome FROM Fornecedor WHERE Inativo = 'N' and nome like  '%' + @pesquisa + '%'";

					SqlCommand cmdLerGrupo2 = new SqlCommand(sql, conn.conectar());
					cmdLerGrupo2.Parameters.AddWithValue("@pesquisa", txbFornecedor.Text);

					conn.conectar();

					SqlDataReader reader2 = cmdLerGrupo2.ExecuteReader();

					if (!reader2.HasRows)
					{
						MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbFornecedor.Text = "";
						txbCodFornecedor.Text = "";
						conn.desconectar();
						txbFornecedor.Focus();
						return;
					}

					int conta = 0;

					int cod = 0;
					string nome = "";

					while (reader2.Read())
					{
						cod = Convert.ToInt32(reader2[0].ToString());
						nome = reader2[1].ToString();

						conta += 1;
					}


					if (conta != 1)
					{
						conn.desconectar();
						// Reset before the dialog, so a nonzero value afterwards can only be the
						// supplier chosen in PesquisaFornecedor.
						parametros.codigo = 0;
						parametros.pesquisa = txbFornecedor.Text;

						PesquisaFornecedor busca = new PesquisaFornecedor();
						busca.ShowDialog();

						if (parametros.codigo != 0)
						{
							txbFornecedor.Text = parametros.pesquisa;
							txbCodFornecedor.Text = parametros.codigo.ToString();
						}
						else txbFornecedor.Focus();
					}

					else
					{
						txbFornecedor.Text = nome;
						txbCodFornecedor.Text = cod.ToString();
					}
				}

				conn.desconectar();

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens the supplier form non-modally, so this form stays usable meanwhile. Nothing is
		/// read back from it; a new supplier still has to be typed into the supplier box.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			Fornecedor telaitem = new Fornecedor(null,null,null,null,null,null,null,null,null,null,null, null);

			telaitem.Show();
		}

		/// <summary>
		/// Opens the plan-of-accounts form modally and reads nothing back from it.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			PlanoContas telaitem = new PlanoContas();

			telaitem.ShowDialog();
		}


		/// <summary>
		/// Opens the cost-centre form modally and reads nothing back from it.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			CentroCusto telaitem = new CentroCusto();

			telaitem.ShowDialog();
		}

		/// <summary>
		/// Same flow for bank accounts. isnull(Inativo,'N') = 'N' treats a NULL flag as active, so
		/// only explicitly inactive accounts are excluded.
		/// </summary>
		private void txbNomeConta_Leave(object sender, EventArgs e)
		{
			try
			{
				if (txbNomeConta.Text == "")
				{
					txbCodConta.Text = "";
					return;
				}

				if (char.IsDigit(txbNomeConta.Text[0]))//Caso seja Pesquisa por codigo
				{

					try
					{
						conn.desconectar();

						string sql = "SELECT Codigo, Descricao FROM ContaBancaria WHERE codigo = @codigo and isnull(Inativo,'N') = 'N'";

						SqlCommand cmdLerGrupo2 = new SqlCommand(sql, conn.conectar());
						cmdLerGrupo2.Parameters.AddWithValue("@codigo", txbNomeConta.Text);

						conn.conectar();

						using (IDataReader reader2 = cmdLerGrupo2.ExecuteReader())
						{
							reader2.Read();

							txbCodConta.Text = reader2[0].ToString();
							txbNomeConta.Text = reader2[1].ToString();

						}




					}
					catch (Exception)
					{
						txbNomeConta.Focus();
						txbCodConta.Text = "";
						txbNomeConta.Text = "";
						MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbNomeConta.Focus();

					}
				}
				else//Caso seja pesquisa por Nome
				{
					conn.desconectar();

					string sql = "SELECT Codigo, Descricao FROM ContaBancaria WHERE Descricao like  '%' + @pesquisa + '%' and isnull(Inativo,'N') = 'N'";

					SqlCommand cmdLerGrupo2 = new SqlCommand(sql, conn.conectar());
					cmdLerGrupo2.Parameters.AddWithValue("@pesquisa", txbNomeConta.Text);

					conn.conectar();

					SqlDataReader reader2 = cmdLerGrupo2.ExecuteReader();

					if (!reader2.HasRows)
					{
						MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txbCodConta.Text = "";
						txbNomeConta.Text = "";
						conn.desconectar();
						txbNomeConta.Focus();
						return;
					}

					int conta = 0;

					int cod = 0;
					string nome = "";

					while (reader2.Read())
					{
						cod = Convert.ToInt32(reader2[0].ToString());
						nome = reader2[1].ToString();

						conta += 1;
					}


					if (conta != 1)
					{
						conn.desconectar();
						parametros.codigo = 0;
						parametros.pesquisa = txbNomeConta.Text;

						PesquisaContaBancaria busca = new PesquisaContaBancaria();
						busca.ShowDialog();

						if (parametros.codigo != 0)
						{
							txbNomeConta.Text = parametros.pesquisa;
							txbCodConta.Text = parametros.codigo.ToString();
						}
						else txbNomeConta.Focus();
					}

					else
					{
						txbNomeConta.Text = nome;
						txbCodConta.Text = cod.ToString();
					}
				}

				conn.desconectar();

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Disposes the designer component container, if one was created, before the base Form
		/// cleans up its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls and wires their events. Toolbar buttons share the menu
		/// handlers, and the hidden menu strip carries the F3, F6 and F2 shortcut keys that the
		/// status strip lists. The code boxes are disabled, so only the description boxes next to
		/// them are edited. Editable TabIndex order is code, description, type, days, account, fee,
		/// supplier, plan, cost centre, which is the order the Enter-as-Tab handling follows.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cartao));
			this.txbDescricao = new TextBox();
			this.label8 = new Label();
			this.menuStrip1 = new MenuStrip();
			this.menuToolStripMenuItem = new ToolStripMenuItem();
			this.salvarToolStripMenuItem = new ToolStripMenuItem();
			this.excluirToolStripMenuItem = new ToolStripMenuItem();
			this.clienteToolStripMenuItem = new ToolStripMenuItem();
			this.sairToolStripMenuItem = new ToolStripMenuItem();
			this.txbCodigo = new TextBox();
			this.label6 = new Label();
			this.label1 = new Label();
			this.txbDiasVencimento = new txtInteiro();
			this.toolStrip1 = new ToolStrip();
			this.toolGravar = new ToolStripButton();
			this.toolBuscar = new ToolStripButton();
			this.toolExcluir = new ToolStripButton();
			this.toolLimpar = new ToolStripButton();
			this.txbTaxa = new txtValor();
			this.label2 = new Label();
			this.button2 = new Button();
			this.txbDescricaoPlanoContas = new TextBox();
			this.label3 = new Label();
			this.txbCodPlanoContas = new TextBox();
			this.button3 = new Button();
			this.txbDescricaoCentroCusto = new TextBox();
			this.label15 = new Label();
			this.txbCodCentroCusto = new TextBox();
			this.button1 = new Button();
			this.label10 = new Label();
			this.txbCodFornecedor = new TextBox();
			this.txbFornecedor = new TextBox();
			this.panel3 = new Panel();
			this.label13 = new Label();
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.toolStripStatusLabel6 = new ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new ToolStripStatusLabel();
			this.toolStripStatusLabel7 = new ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new ToolStripStatusLabel();
			this.toolStripStatusLabel8 = new ToolStripStatusLabel();
			this.toolStripStatusLabel4 = new ToolStripStatusLabel();
			this.toolStripStatusLabel5 = new ToolStripStatusLabel();
			this.toolUsuariodata = new ToolStripStatusLabel();
			this.cmbTipoCartao = new ComboBox();
			this.label7 = new Label();
			this.chkInativo = new CheckBox();
			this.txbCodConta = new TextBox();
			this.txbNomeConta = new TextBox();
			this.label24 = new Label();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txbDescricao
			// 
			this.txbDescricao.CharacterCasing = CharacterCasing.Upper;
			this.txbDescricao.Location = new Point(96, 65);
			this.txbDescricao.Name = "txbDescricao";
			this.txbDescricao.Size = new Size(312, 20);
			this.txbDescricao.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.label8.Location = new Point(39, 69);
			this.label8.Name = "label8";
			this.label8.Size = new Size(55, 13);
			this.label8.TabIndex = 144;
			this.label8.Text = "Descrição";
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = SystemColors.GradientActiveCaption;
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
			this.menuToolStripMenuItem});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(423, 24);
			this.menuStrip1.TabIndex = 143;
			this.menuStrip1.Text = "menuStrip1";
			this.menuStrip1.Visible = false;
			// 
			// menuToolStripMenuItem
			// 
			this.menuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.salvarToolStripMenuItem,
			this.excluirToolStripMenuItem,
			this.clienteToolStripMenuItem,
			this.sairToolStripMenuItem});
			this.menuToolStripMenuItem.MergeAction = MergeAction.Replace;
			this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
			this.menuToolStripMenuItem.Size = new Size(56, 20);
			this.menuToolStripMenuItem.Text = "Acesso";
			// 
			// salvarToolStripMenuItem
			// 
			this.salvarToolStripMenuItem.Name = "salvarToolStripMenuItem";
			this.salvarToolStripMenuItem.ShortcutKeys = Keys.F3;
			this.salvarToolStripMenuItem.Size = new Size(139, 22);
			this.salvarToolStripMenuItem.Text = "Salvar";
			this.salvarToolStripMenuItem.Click += new EventHandler(this.salvarToolStripMenuItem_Click);
			// 
			// excluirToolStripMenuItem
			// 
			this.excluirToolStripMenuItem.Name = "excluirToolStripMenuItem";
			this.excluirToolStripMenuItem.ShortcutKeys = Keys.F6;
			this.excluirToolStripMenuItem.Size = new Size(139, 22);
			this.excluirToolStripMenuItem.Text = "Excluir";
			this.excluirToolStripMenuItem.Click += new EventHandler(this.excluirToolStripMenuItem_Click);
			// 
			// clienteToolStripMenuItem
			// 
			this.clienteToolStripMenuItem.Name = "clienteToolStripMenuItem";
			this.clienteToolStripMenuItem.ShortcutKeys = Keys.F2;
			this.clienteToolStripMenuItem.Size = new Size(139, 22);
			this.clienteToolStripMenuItem.Text = "Localizar";
			this.clienteToolStripMenuItem.Click += new EventHandler(this.clienteToolStripMenuItem_Click);
			// 
			// sairToolStripMenuItem
			// 
			this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
			this.sairToolStripMenuItem.ShortcutKeys = Keys.F1;
			this.sairToolStripMenuItem.Size = new Size(139, 22);
			this.sairToolStripMenuItem.Text = "Sair";
			// 
			// txbCodigo
			// 
			this.txbCodigo.CharacterCasing = CharacterCasing.Upper;
			this.txbCodigo.Location = new Point(96, 39);
			this.txbCodigo.Name = "txbCodigo";
			this.txbCodigo.Size = new Size(75, 20);
			this.txbCodigo.TabIndex = 0;
			this.txbCodigo.KeyDown += new KeyEventHandler(this.txbCodigo_KeyDown);
			this.txbCodigo.Leave += new EventHandler(this.txbCodigo_Leave);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.label6.Location = new Point(54, 43);
			this.label6.Name = "label6";
			this.label6.Size = new Size(40, 13);
			this.label6.TabIndex = 141;
			this.label6.Text = "Código";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.label1.Location = new Point(233, 93);
			this.label1.Name = "label1";
			this.label1.Size = new Size(98, 13);
			this.label1.TabIndex = 148;
			this.label1.Text = "Dias p/Vencimento";
			// 
			// txbDiasVencimento
			// 
			this.txbDiasVencimento.Location = new Point(329, 90);
			this.txbDiasVencimento.Name = "txbDiasVencimento";
			this.txbDiasVencimento.Size = new Size(79, 20);
			this.txbDiasVencimento.TabIndex = 4;
			this.txbDiasVencimento.TextAlign = HorizontalAlignment.Right;
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = Color.Transparent;
			this.toolStrip1.Dock = DockStyle.None;
			this.toolStrip1.ImageScalingSize = new Size(16, 17);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
			this.toolGravar,
			this.toolBuscar,
			this.toolExcluir,
			this.toolLimpar});
			this.toolStrip1.Location = new Point(0, 2);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.Professional;
			this.toolStrip1.Size = new Size(143, 25);
			this.toolStrip1.TabIndex = 174;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolGravar
			// 
			this.toolGravar.BackgroundImage = ((Image)(resources.GetObject("toolGravar.BackgroundImage")));
			this.toolGravar.BackgroundImageLayout = ImageLayout.Zoom;
			this.toolGravar.DisplayStyle = ToolStripItemDisplayStyle.None;
			this.toolGravar.Image = ((Image)(resources.GetObject("toolGravar.Image")));
			this.toolGravar.ImageTransparentColor = Color.Magenta;
			this.toolGravar.Margin = new Padding(5, 1, 1, 1);
			this.toolGravar.Name = "toolGravar";
			this.toolGravar.Size = new Size(23, 23);
			this.toolGravar.Text = "toolStripButton1";
			this.toolGravar.ToolTipText = "Gravar";
			this.toolGravar.Click += new EventHandler(this.salvarToolStripMenuItem_Click);
			// 
			// toolBuscar
			// 
			this.toolBuscar.BackgroundImage = ((Image)(resources.GetObject("toolBuscar.BackgroundImage")));
			this.toolBuscar.BackgroundImageLayout = ImageLayout.Zoom;
			this.toolBuscar.DisplayStyle = ToolStripItemDisplayStyle.None;
			this.toolBuscar.Image = ((Image)(resources.GetObject("toolBuscar.Image")));
			this.toolBuscar.ImageTransparentColor = Color.Magenta;
			this.toolBuscar.Margin = new Padding(10, 1, 1, 1);
			this.toolBuscar.Name = "toolBuscar";
			this.toolBuscar.Size = new Size(23, 23);
			this.toolBuscar.Text = "toolStripButton2";
			this.toolBuscar.ToolTipText = "Buscar";
			this.toolBuscar.Click += new EventHandler(this.clienteToolStripMenuItem_Click);
			// 
			// toolExcluir
			// 
			this.toolExcluir.BackgroundImage = ((Image)(resources.GetObject("toolExcluir.BackgroundImage")));
			this.toolExcluir.BackgroundImageLayout = ImageLayout.Zoom;
			this.toolExcluir.DisplayStyle = ToolStripItemDisplayStyle.None;
			this.toolExcluir.Image = ((Image)(resources.GetObject("toolExcluir.Image")));
			this.toolExcluir.ImageTransparentColor = Color.Magenta;
			this.toolExcluir.Margin = new Padding(10, 1, 1, 1);
			this.toolExcluir.Name = "toolExcluir";
			this.toolExcluir.Size = new Size(23, 23);
			this.toolExcluir.Text = "toolStripButton3";
			this.toolExcluir.ToolTipText = "Excluir";
			this.toolExcluir.Click += new EventHandler(this.excluirToolStripMenuItem_Click);
			// 
			// toolLimpar
			// 
			this.toolLimpar.BackgroundImage = ((Image)(resources.GetObject("toolLimpar.BackgroundImage")));
			this.toolLimpar.BackgroundImageLayout = ImageLayout.Zoom;
			this.toolLimpar.DisplayStyle = ToolStripItemDisplayStyle.None;
			this.toolLimpar.Image = ((Image)(resources.GetObject("toolLimpar.Image")));
			this.toolLimpar.ImageTransparentColor = Color.Magenta;
			this.toolLimpar.Margin = new Padding(10, 1, 1, 1);
			this.toolLimpar.Name = "toolLimpar";
			this.toolLimpar.Size = new Size(23, 23);
			this.toolLimpar.Text = "toolStripButton4";
			this.toolLimpar.ToolTipText = "Limpar Tela";
			this.toolLimpar.Click += new EventHandler(this.toolStripButton4_Click);
			// 
			// txbTaxa
			// 
			this.txbTaxa.Location = new Point(96, 144);
			this.txbTaxa.Name = "txbTaxa";
			this.txbTaxa.Size = new Size(79, 20);
			this.txbTaxa.TabIndex = 6;
			this.txbTaxa.Text = "0,00";
			this.txbTaxa.Leave += new EventHandler(this.txbTaxa_Leave);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.label2.Location = new Point(52, 148);
			this.label2.Name = "label2";
			this.label2.Size = new Size(42, 13);
			this.label2.TabIndex = 176;
			this.label2.Text = "Taxa %";
			// 
			// button2
			// 
			this.button2.BackColor = Color.FromArgb(1, 150, 170);
			this.button2.ForeColor = SystemColors.ButtonHighlight;
			this.button2.Location = new Point(368, 253);
			this.button2.Name = "button2";
			this.button2.Size = new Size(40, 20);
			this.button2.TabIndex = 195;
			this.button2.Text = "CAD";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new EventHandler(this.button2_Click);
			// 
			// txbDescricaoPlanoContas
			// 
			this.txbDescricaoPlanoContas.BackColor = SystemColors.Window;
			this.txbDescricaoPlanoContas.CharacterCasing = CharacterCasing.Upper;
			this.txbDescricaoPlanoContas.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.txbDescricaoPlanoContas.Location = new Point(116, 253);
			this.txbDescricaoPlanoContas.Name = "txbDescricaoPlanoContas";
			this.txbDescricaoPlanoContas.Size = new Size(292, 20);
			this.txbDescricaoPlanoContas.TabIndex = 8;
			this.txbDescricaoPlanoContas.Leave += new EventHandler(this.txbDescricaoPlanoContas_Leave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.label3.Location = new Point(33, 236);
			this.label3.Name = "label3";
			this.label3.Size = new Size(112, 13);
			this.label3.TabIndex = 197;
			this.label3.Text = "Plano Contas da Taxa";
			// 
			// txbCodPlanoContas
			// 
			this.txbCodPlanoContas.BackColor = SystemColors.GradientActiveCaption;
			this.txbCodPlanoContas.CharacterCasing = CharacterCasing.Upper;
			this.txbCodPlanoContas.Enabled = false;
			this.txbCodPlanoContas.Location = new Point(35, 253);
			this.txbCodPlanoContas.Name = "txbCodPlanoContas";
			this.txbCodPlanoContas.Size = new Size(84, 20);
			this.txbCodPlanoContas.TabIndex = 196;
			// 
			// button3
			// 
			this.button3.BackColor = Color.FromArgb(1, 150, 170);
			this.button3.ForeColor = SystemColors.ButtonHighlight;
			this.button3.Location = new Point(368, 296);
			this.button3.Name = "button3";
			this.button3.Size = new Size(40, 20);
			this.button3.TabIndex = 212;
			this.button3.Text = "CAD";
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new EventHandler(this.button3_Click);
			// 
			// txbDescricaoCentroCusto
			// 
			this.txbDescricaoCentroCusto.BackColor = SystemColors.Window;
			this.txbDescricaoCentroCusto.CharacterCasing = CharacterCasing.Upper;
			this.txbDescricaoCentroCusto.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.txbDescricaoCentroCusto.Location = new Point(87, 296);
			this.txbDescricaoCentroCusto.Name = "txbDescricaoCentroCusto";
			this.txbDescricaoCentroCusto.Size = new Size(321, 20);
			this.txbDescricaoCentroCusto.TabIndex = 9;
			this.txbDescricaoCentroCusto.Leave += new EventHandler(this.txbDescricaoCentroCusto_Leave);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.label15.Location = new Point(33, 280);
			this.label15.Name = "label15";
			this.label15.Size = new Size(95, 13);
			this.label15.TabIndex = 214;
			this.label15.Text = "Centro Custo Taxa";
			// 
			// txbCodCentroCusto
			// 
			this.txbCodCentroCusto.BackColor = SystemColors.GradientActiveCaption;
			this.txbCodCentroCusto.CharacterCasing = CharacterCasing.Upper;
			this.txbCodCentroCusto.Enabled = false;
			this.txbCodCentroCusto.Location = new Point(35, 296);
			this.txbCodCentroCusto.Name = "txbCodCentroCusto";
			this.txbCodCentroCusto.Size = new Size(56, 20);
			this.txbCodCentroCusto.TabIndex = 213;
			// 
			// button1
			// 
			this.button1.BackColor = Color.FromArgb(1, 150, 170);
			this.button1.ForeColor = SystemColors.ButtonHighlight;
			this.button1.Location = new Point(368, 208);
			this.button1.Name = "button1";
			this.button1.Size = new Size(40, 20);
			this.button1.TabIndex = 217;
			this.button1.Text = "CAD";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.label10.Location = new Point(34, 192);
			this.label10.Name = "label10";
			this.label10.Size = new Size(88, 13);
			this.label10.TabIndex = 218;
			this.label10.Text = "Fornecedor Taxa";
			// 
			// txbCodFornecedor
			// 
			this.txbCodFornecedor.BackColor = SystemColors.GradientActiveCaption;
			this.txbCodFornecedor.CharacterCasing = CharacterCasing.Upper;
			this.txbCodFornecedor.Enabled = false;
			this.txbCodFornecedor.Location = new Point(35, 208);
			this.txbCodFornecedor.Name = "txbCodFornecedor";
			this.txbCodFornecedor.Size = new Size(53, 20);
			this.txbCodFornecedor.TabIndex = 215;
			// 
			// txbFornecedor
			// 
			this.txbFornecedor.BackColor = SystemColors.Window;
			this.txbFornecedor.CharacterCasing = CharacterCasing.Upper;
			this.txbFornecedor.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.txbFornecedor.Location = new Point(88, 208);
			this.txbFornecedor.Name = "txbFornecedor";
			this.txbFornecedor.Size = new Size(320, 20);
			this.txbFornecedor.TabIndex = 7;
			this.txbFornecedor.Leave += new EventHandler(this.txbFornecedor_Leave);
			// 
			// panel3
			// 
			this.panel3.BackColor = Color.FromArgb(1, 150, 170);
			this.panel3.Controls.Add(this.label13);
			this.panel3.Dock = DockStyle.Right;
			this.panel3.Location = new Point(453, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(25, 358);
			this.panel3.TabIndex = 623;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new Font("Century Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label13.ForeColor = Color.White;
			this.label13.Location = new Point(4, 90);
			this.label13.Name = "label13";
			this.label13.Size = new Size(17, 96);
			this.label13.TabIndex = 1;
			this.label13.Text = "C\r\nA\r\nR\r\nT\r\nÃ\r\nO";
			this.label13.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackColor = Color.White;
			this.statusStrip1.Dock = DockStyle.None;
			this.statusStrip1.Items.AddRange(new ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.toolStripStatusLabel6,
			this.toolStripStatusLabel2,
			this.toolStripStatusLabel7,
			this.toolStripStatusLabel3,
			this.toolStripStatusLabel8,
			this.toolStripStatusLabel4,
			this.toolStripStatusLabel5,
			this.toolUsuariodata});
			this.statusStrip1.Location = new Point(2, 332);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(276, 22);
			this.statusStrip1.TabIndex = 624;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.ForeColor = Color.Black;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new Size(53, 17);
			this.toolStripStatusLabel1.Text = "F3 Salvar";
			// 
			// toolStripStatusLabel6
			// 
			this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
			this.toolStripStatusLabel6.Size = new Size(10, 17);
			this.toolStripStatusLabel6.Text = "I";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.ForeColor = Color.Black;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new Size(57, 17);
			this.toolStripStatusLabel2.Text = "F2 Buscar";
			// 
			// toolStripStatusLabel7
			// 
			this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
			this.toolStripStatusLabel7.Size = new Size(10, 17);
			this.toolStripStatusLabel7.Text = "I";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.ForeColor = Color.Black;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new Size(50, 17);
			this.toolStripStatusLabel3.Text = "F6 Exluir";
			// 
			// toolStripStatusLabel8
			// 
			this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
			this.toolStripStatusLabel8.Size = new Size(10, 17);
			this.toolStripStatusLabel8.Text = "I";
			// 
			// toolStripStatusLabel4
			// 
			this.toolStripStatusLabel4.ForeColor = Color.Black;
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			this.toolStripStatusLabel4.Size = new Size(49, 17);
			this.toolStripStatusLabel4.Text = "ESC Sair";
			// 
			// toolStripStatusLabel5
			// 
			this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
			this.toolStripStatusLabel5.Size = new Size(10, 17);
			this.toolStripStatusLabel5.Text = "I";
			// 
			// toolUsuariodata
			// 
			this.toolUsuariodata.Name = "toolUsuariodata";
			this.toolUsuariodata.Size = new Size(10, 17);
			this.toolUsuariodata.Text = ".";
			// 
			// cmbTipoCartao
			// 
			this.cmbTipoCartao.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbTipoCartao.FormattingEnabled = true;
			this.cmbTipoCartao.Items.AddRange(new object[] {
			"Crédito",
			"Débito",
			"Alimentação",
			"Refeição"});
			this.cmbTipoCartao.Location = new Point(96, 91);
			this.cmbTipoCartao.Name = "cmbTipoCartao";
			this.cmbTipoCartao.RightToLeft = RightToLeft.No;
			this.cmbTipoCartao.Size = new Size(119, 21);
			this.cmbTipoCartao.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.label7.ForeColor = Color.Black;
			this.label7.Location = new Point(66, 96);
			this.label7.Name = "label7";
			this.label7.Size = new Size(28, 13);
			this.label7.TabIndex = 626;
			this.label7.Text = "Tipo";
			// 
			// chkInativo
			// 
			this.chkInativo.AutoSize = true;
			this.chkInativo.Location = new Point(315, 38);
			this.chkInativo.Name = "chkInativo";
			this.chkInativo.Size = new Size(92, 17);
			this.chkInativo.TabIndex = 627;
			this.chkInativo.Text = "Cartão Inativo";
			this.chkInativo.UseVisualStyleBackColor = true;
			// 
			// txbCodConta
			// 
			this.txbCodConta.BackColor = SystemColors.GradientActiveCaption;
			this.txbCodConta.CharacterCasing = CharacterCasing.Upper;
			this.txbCodConta.Enabled = false;
			this.txbCodConta.Location = new Point(96, 118);
			this.txbCodConta.Name = "txbCodConta";
			this.txbCodConta.Size = new Size(53, 20);
			this.txbCodConta.TabIndex = 629;
			// 
			// txbNomeConta
			// 
			this.txbNomeConta.BackColor = SystemColors.Window;
			this.txbNomeConta.CharacterCasing = CharacterCasing.Upper;
			this.txbNomeConta.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.txbNomeConta.Location = new Point(149, 118);
			this.txbNomeConta.Name = "txbNomeConta";
			this.txbNomeConta.Size = new Size(258, 20);
			this.txbNomeConta.TabIndex = 5;
			this.txbNomeConta.Leave += new EventHandler(this.txbNomeConta_Leave);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.ForeColor = Color.Black;
			this.label24.Location = new Point(59, 122);
			this.label24.Name = "label24";
			this.label24.Size = new Size(35, 13);
			this.label24.TabIndex = 630;
			this.label24.Text = "Conta";
			// 
			// Cartao
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(240, 254, 253);
			this.ClientSize = new Size(478, 358);
			this.Controls.Add(this.txbCodConta);
			this.Controls.Add(this.txbNomeConta);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.chkInativo);
			this.Controls.Add(this.cmbTipoCartao);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.txbCodFornecedor);
			this.Controls.Add(this.txbFornecedor);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.txbDescricaoCentroCusto);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.txbCodCentroCusto);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.txbDescricaoPlanoContas);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txbCodPlanoContas);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txbTaxa);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.txbDiasVencimento);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txbDescricao);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.txbCodigo);
			this.Controls.Add(this.label6);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "Cartao";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Cartão";
			this.Load += new EventHandler(this.Cartao_Load);
			this.KeyDown += new KeyEventHandler(this.Cartao_KeyDown);
			this.KeyPress += new KeyPressEventHandler(this.Cartao_KeyPress);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
