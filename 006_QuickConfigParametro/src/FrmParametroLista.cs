/*
 * Window that lists, adds and deletes the allowed values of one parameter of one service. The
 * constructor stores the connection string and the service and parameter identity. Load sets the
 * title and fills the grid. Each add or delete opens its own short-lived repository, saves at once
 * and reloads the grid. New input is checked against the parameter's format code and against the
 * values already stored before it is inserted.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace QuickConfigParametro
{
    public partial class FrmParametroLista : Form
    {
        private string ConnectionString;
        /// <summary>
        /// These fields identify the list being edited, and every query, insert and delete filters
        /// on them.
        /// </summary>
        private int codigoServico;
        private string nomeParametro;
        private string formatoParametro;

        /// <summary>
        /// formatoParametro is the format code as text: "1" integer, "2" text, "3" boolean.
        /// </summary>
        public FrmParametroLista(string pConnectionString, int pCodigoServico, string pNomeParametro, string pFormatoParametro)
        {
            InitializeComponent();

            ConnectionString = pConnectionString;
            codigoServico = pCodigoServico;
            nomeParametro = pNomeParametro;
            formatoParametro = pFormatoParametro;
        }

        private void FrmParametroLista_Load(object sender, EventArgs e)
        {
            this.Text = nomeParametro;
            CarregarGrid();
        }

        private void CarregarGrid()
        {
            // Each load uses a new repository and so a fresh context, which reads back rows that
            // were saved or deleted just before.
            using (var repositorio = new Repositorios.gerenciamentoservico_parametro_listaRepositorio(ConnectionString))
            {
                var res = repositorio.Get(x => x.codigoservico == codigoServico  &&
                                               x.nomeparametro  == nomeParametro
                                         )
                                      .OrderBy(x => x.valorparametro);

                // ToList runs the query before the using block disposes the context, which gives
                // the grid a plain list to bind.
                dgvParametro.DataSource = res.ToList();

                FormatarGrid();
            }            
        }

        private void FormatarGrid()
        {
            // The grid generates its columns from the entity's properties. Only valorparametro
            // stays visible and read-only, so changes go only through add and delete.
            for (int i = 0; i < dgvParametro.Columns.Count; i++)
            {
                switch (dgvParametro.Columns[i].Name.ToUpper())
                {
                    case "VALORPARAMETRO":
                        dgvParametro.Columns[i].HeaderText = "Valor parâmetro";
                        dgvParametro.Columns[i].Width = 370;
                        dgvParametro.Columns[i].Visible = true;
                        dgvParametro.Columns[i].ReadOnly = true;
                        break;

                    default:
                        dgvParametro.Columns[i].Visible = false;

                        break;
                }
            }
        }

        private void btnIncluir_Click(object sender, EventArgs e)
        {
            // Only null or empty text is rejected here. Text made only of spaces passes on to the
            // format check.
            if (string.IsNullOrEmpty(txtIncluir.Text.ToString()))
            {
                MessageBox.Show("Valor não definido.", "Atenção", MessageBoxButtons.OK);
                txtIncluir.Focus();
                return;
            }
            else
            {
                // Code "2", and any code not listed here, accepts any non-empty text.
                switch (formatoParametro)
                {
                    case "2":
                        break;

                    // With code "1", "12" passes while "1.5" or "abc" is rejected. The parsed
                    // number is discarded and the text is stored as typed.
                    case "1":
                        int cValor = 0;
                        if (!int.TryParse(txtIncluir.Text.ToString(), out cValor))
                        {
                            MessageBox.Show("Valor informado é invalido.", "Atenção", MessageBoxButtons.OK);
                            txtIncluir.Focus();
                            return;
                        }

                        break;

                    // With code "3", bool.TryParse accepts "true" or "False" in any letter case
                    // but rejects "1" or "yes".
                    case "3":
                        bool cLogico;
                        if (!bool.TryParse(txtIncluir.Text.ToString(), out cLogico))
                        {
                            MessageBox.Show("Valor informado é invalido.", "Atenção", MessageBoxButtons.OK);
                            txtIncluir.Focus();
                            return;
                        }
                        break;
                }


                using (var repositorio = new Repositorios.gerenciamentoservico_parametro_listaRepositorio(ConnectionString))
                {
                    // Looks for the same service, parameter and value before inserting. These
                    // three form the table key, so a duplicate would fail at save.
                    var existeItem = repositorio.Get(x => x.codigoservico == codigoServico  &&
                                                          x.nomeparametro  == nomeParametro &&
                                                          x.valorparametro == txtIncluir.Text.ToString())
                                                 .FirstOrDefault();

                    if (existeItem != null)
                    {
                        MessageBox.Show("Valor já foi incluido na lista.", "Atenção", MessageBoxButtons.OK);
                        txtIncluir.Focus();
                        return;
                    }


                    Entidades.gerenciamentoservico_parametro_lista item = new Entidades.gerenciamentoservico_parametro_lista();

                    item.codigoservico = codigoServico;
                    item.nomeparametro = nomeParametro;
                    item.valorparametro = txtIncluir.Text.ToString();

                    // Adicionar only stages the row and SaveAll writes it. The grid is then
                    // reloaded so the new value appears in sorted order.
                    repositorio.Adicionar(item);
                    repositorio.SaveAll();

                    CarregarGrid();

                    txtIncluir.Text = "";
                    txtIncluir.Focus();
                }
            }
        }

        private void dgvParametro_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The confirmation comes before the CurrentCell check, so with no selected cell
                // the user is asked and then nothing happens.
                if (MessageBox.Show("Deseja excluir o item selecionado?", "Atenção", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    int i = 0;
                    
                    if (dgvParametro.CurrentCell == null)
                        return;

                    i = dgvParametro.CurrentCell.ColumnIndex;

                    int j;
                    j = dgvParametro.CurrentCell.RowIndex;
                    // Cells[2] relies on valorparametro being the third generated column, after
                    // codigoservico and nomeparametro in the entity's property order.
                    string cValorParametro = dgvParametro.Rows[j].Cells[2].Value.ToString();

                    using (var repositorio = new Repositorios.gerenciamentoservico_parametro_listaRepositorio(ConnectionString))
                    {
                        // Matches on all three key parts, so at most one row is removed; SaveAll
                        // then issues the delete.
                        repositorio.Excluir(x => x.codigoservico == codigoServico &&
                                                 x.nomeparametro == nomeParametro &&
                                                 x.valorparametro == cValorParametro);

                        repositorio.SaveAll();
                    }

                    CarregarGrid();
                }
            }
        }
    }
}
