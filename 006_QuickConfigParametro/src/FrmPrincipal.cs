/*
 * Lets the user pick a service in a combo and view or edit that service's visible parameters in a
 * grid, saving each edit through the repositories. Load first reads the connectionStrings section,
 * then fills the combo, then the grid; the combo has to be filled first because CarregarGrid reads
 * its SelectedValue. Every database step opens its own repository with the "ConnDB" string and
 * disposes it at the end. Cell 6 of a row picks how it is handled: "2" rows are edited in place,
 * checked against the type in cell 3 and saved when editing ends; "1" rows are locked in the grid
 * and open FrmParametroLista when clicked.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using QuickConfigParametro.Entidades;
using QuickConfigParametro.Repositorios;
using QuickConfigParametro.Util;

namespace QuickConfigParametro
{
    public partial class FrmPrincipal : Form
    {
        private static string NameConnectionString = "ConnDB";
        /// <summary>
        /// Set once in FrmPrincipal_Load and read by every repository constructor afterwards, so it
        /// is null until Load has run.
        /// </summary>
        ConnectionStringsSection SectionConnectionString;

        public FrmPrincipal()
        {
            InitializeComponent();
        }

        private void FrmPrincipal_Load(object sender, EventArgs e)
        {
            // Passes this program's own config file name so that the other *.config file in the
            // working directory is the one read.
            SectionConnectionString = QuickConfigParametro.Util.Arquivo.getConnectionString("QuickConfigParametro.exe.config");
            CarregarCombo();
            CarregarGrid();
        }

        private void CarregarCombo()
        {
            using (gerenciamentoservicoRepositorio repServico = new gerenciamentoservicoRepositorio(SectionConnectionString.ConnectionStrings[NameConnectionString].ToString()))
            {
                // The combo is sorted by codigoservico, so the first service by code becomes the
                // selected item when the list is bound.
                var Lista = repServico.GetAll().OrderBy(x => x.codigoservico);
                cmbServico.DataSource = Lista.ToList();
                cmbServico.DisplayMember = "nome";
                cmbServico.ValueMember = "codigoservico";
            }
        }

        private void CarregarGrid()
        {
            // With no services the combo has no selected value, and the grid is left unbound.
            if (cmbServico.SelectedValue != null)
            {
                Int16 codigoServico = Convert.ToInt16(cmbServico.SelectedValue);
                using (gerenciamentoservico_parametroRepositorio repParametro = new gerenciamentoservico_parametroRepositorio(SectionConnectionString.ConnectionStrings[NameConnectionString].ToString()))
                {
                    // Only rows with visivel equal to 1 for the chosen service are shown, sorted
                    // by parameter name.
                    var Lista = repParametro.Get(x => x.codigoservico == codigoServico && x.visivel == 1).OrderBy(x => x.nomeparametro);
                    dgvParametro.DataSource = Lista.ToList();
                    FormatarGrid();
                }
            }
        }

        /// <summary>
        /// Columns are matched by their upper-cased property names. Only the name and value columns
        /// stay visible; every other column is hidden, though its cells are still read by index
        /// elsewhere.
        /// </summary>
        private void FormatarGrid()
        {
            //Ajustando colunas
            for (int iCols = 0; iCols < dgvParametro.Columns.Count; iCols++)
            {
                switch (dgvParametro.Columns[iCols].Name.ToUpper())
                {
                    case "NOMEPARAMETRO":
                        dgvParametro.Columns[iCols].HeaderText = "Nome parâmetro";
                        dgvParametro.Columns[iCols].ReadOnly = true;
                        dgvParametro.Columns[iCols].Width = 200;
                        dgvParametro.Columns[iCols].Visible = true;
                        break;

                    case "VALORPARAMETRO":
                        dgvParametro.Columns[iCols].HeaderText = "Valor parâmetro";
                        dgvParametro.Columns[iCols].Width = 400;
                        dgvParametro.Columns[iCols].Visible = true;
                        // Mono binds a List<T> read-only; the value column is the one edited.
                        dgvParametro.Columns[iCols].ReadOnly = false;
                        // Inside the value column's case, each row whose cell 6 is "1" has cell 4
                        // locked. For example, a row with cell 6 = "1" can then only be changed
                        // through the pop-up list. This assumes the value column sits at index 4.
                        for (int i = 0; i < dgvParametro.Rows.Count; i++)
                        {
                            if (dgvParametro.Rows[i].Cells[6].Value.ToString() == "1")
                            {
                                dgvParametro.Rows[i].Cells[4].ReadOnly = true;
                            }
                        }
                        break;

                    default:
                        dgvParametro.Columns[iCols].Visible = false;
                        break;
                }
            }
        }

        private void dgvParametro_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvParametro_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears any error text that CellValidating left on the row once the edit has been
            // accepted.
            dgvParametro.Rows[e.RowIndex].ErrorText = string.Empty;

            // Only "2" rows are saved here; "1" rows are saved through the pop-up.
            if (dgvParametro.Rows[e.RowIndex].Cells[6].Value.ToString() == "2")
            {
                int codigoServico;
                string nomeParametro;
                codigoServico = Convert.ToInt16(cmbServico.SelectedValue);
                nomeParametro = dgvParametro.Rows[e.RowIndex].Cells[1].Value.ToString();
                using (gerenciamentoservico_parametroRepositorio repParametro = new gerenciamentoservico_parametroRepositorio(SectionConnectionString.ConnectionStrings[NameConnectionString].ToString()))
                {
                    // Fetches the stored entity again by service code and name from cell 1, and
                    // does not use the bound list item. An empty cell is saved as an empty string,
                    // then Atualizar and SaveAll write it.
                    gerenciamentoservico_parametro parametro = repParametro.Find(codigoServico, nomeParametro);
                    parametro.valorparametro = dgvParametro.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ? "" : dgvParametro.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    repParametro.Atualizar(parametro);
                    repParametro.SaveAll();
                }
            }
        }

        private void dgvParametro_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // Uses the current cell's column, so only edits in the value column (index 4) are
            // checked.
            int colIndex = dgvParametro.CurrentCell.ColumnIndex;
            if (colIndex == 4)
            {
                string tipoParametro = dgvParametro.Rows[e.RowIndex].Cells[3].Value.ToString();
                if (dgvParametro.Rows[e.RowIndex].Cells[6].Value.ToString() == "2")
                {
                    // Type codes come from cell 3. For example, "abc" in a type "1" row fails
                    // int.TryParse, so the row shows the error and e.Cancel keeps the user in the
                    // cell. Type "3" accepts only "true" or "false", in any case. Type "2" and any
                    // other code pass with no check.
                    switch (tipoParametro)
                    {
                        case "1": //Número
                            int intValue;
                            if (!int.TryParse(e.FormattedValue.ToString(), out intValue))
                            {
                                dgvParametro.Rows[e.RowIndex].ErrorText = "Valor informado é invalido.";
                                e.Cancel = true;
                            }
                            break;
                        case "2": //String
                            break;
                        case "3": //Boolean
                            bool boolValue;
                            if (!bool.TryParse(e.FormattedValue.ToString(), out boolValue))
                            {
                                dgvParametro.Rows[e.RowIndex].ErrorText = "Valor informado é invalido.";
                                e.Cancel = true;
                            }
                            break;
                    }
                }
            }
        }


        private void cmbServico_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user picks an item, not when CarregarCombo
        /// binds the list, so the grid reloads only on a real choice.
        /// </summary>
        private void cmbServico_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CarregarGrid();
        }


        private void dgvParametro_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0)
                return;

            // Cell 2 holds the text shown as the parameter's description.
            lblDescricaoParametro.Text = dgvParametro.Rows[e.RowIndex].Cells[2].Value.ToString();
            if (dgvParametro.Rows[e.RowIndex].Cells[6].Value.ToString() == "1")
            {
                int codigoServico;
                string nomeParametro,tipoParametro;
                codigoServico = Convert.ToInt16(cmbServico.SelectedValue);
                nomeParametro = dgvParametro.Rows[e.RowIndex].Cells[1].Value.ToString();
                tipoParametro = dgvParametro.Rows[e.RowIndex].Cells[3].Value.ToString();
                FrmParametroLista PopUp = new FrmParametroLista(SectionConnectionString.ConnectionStrings[NameConnectionString].ToString(), codigoServico, nomeParametro, tipoParametro);
                // The pop-up is modal; the grid is not reloaded after it closes.
                PopUp.ShowDialog();
            }
        }

        private void dgvParametro_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the description label in step when a cell is reached with the keyboard as well
            // as by clicking.
            lblDescricaoParametro.Text = dgvParametro.Rows[e.RowIndex].Cells[2].Value.ToString();
        }
    }
}
