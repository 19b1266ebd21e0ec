using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Correios;
using Npgsql;

namespace DrateVio.Virtual.BLL.Correios
{
    /// <summary>
    /// Postal address lookup over the postal code table correios.endereco of the default
    /// database (the "default" connection of the config, encrypted or not). A street whose postal code depends on the house number has one row a number
    /// range (numeroinicial..numerofinal); a row without a range serves every number.
    /// </summary>
    public class Endereco
    {
        #region Métodos Públicos
        /// <summary>
        /// Eight digits (with or without "-" and ".") are a postal code; anything else is a part
        /// of a street name.
        /// </summary>
        public List<RetornoEndereco> Procurar(string pEnderecoOuCEP)
        {
            string lCEP = pEnderecoOuCEP.Trim().Replace("-", "").Replace(".", "");
            if (lCEP.Length == 8 && lCEP.All(char.IsDigit))
                return Consultar("cep = @cep", new NpgsqlParameter("cep", lCEP));

            return Consultar("logradouro ilike @logradouro", new NpgsqlParameter("logradouro", "%" + pEnderecoOuCEP.Trim() + "%"));
        }

        /// <summary>
        /// Each filled part narrows the search; the house number picks the rows whose range holds it.
        /// </summary>
        public List<RetornoEndereco> Procurar(string pUF, string pCidade, string pBairro, string pEndereco, int? pNumeroEndereco)
        {
            List<string> lFiltros = new List<string>();
            List<NpgsqlParameter> lParametros = new List<NpgsqlParameter>();

            if (!string.IsNullOrWhiteSpace(pUF))
            {
                lFiltros.Add("uf = upper(@uf)");
                lParametros.Add(new NpgsqlParameter("uf", pUF.Trim()));
            }
            if (!string.IsNullOrWhiteSpace(pCidade))
            {
                lFiltros.Add("cidade ilike @cidade");
                lParametros.Add(new NpgsqlParameter("cidade", pCidade.Trim()));
            }
            if (!string.IsNullOrWhiteSpace(pBairro))
            {
                lFiltros.Add("bairro ilike @bairro");
                lParametros.Add(new NpgsqlParameter("bairro", pBairro.Trim()));
            }
            if (!string.IsNullOrWhiteSpace(pEndereco))
            {
                lFiltros.Add("logradouro ilike @logradouro");
                lParametros.Add(new NpgsqlParameter("logradouro", "%" + pEndereco.Trim() + "%"));
            }
            if (pNumeroEndereco.HasValue)
            {
                lFiltros.Add("coalesce(numeroinicial, @numero) <= @numero and coalesce(numerofinal, @numero) >= @numero");
                lParametros.Add(new NpgsqlParameter("numero", pNumeroEndereco.Value));
            }

            return Consultar(lFiltros.Count == 0 ? "true" : string.Join(" and ", lFiltros), lParametros.ToArray());
        }

        public RetornoEndereco BuscarPorCEP(string pCEP)
        {
            return Consultar("cep = @cep", new NpgsqlParameter("cep", SomenteDigitos(pCEP))).FirstOrDefault();
        }
        #endregion

        #region Métodos Privados
        private static string SomenteDigitos(string pTexto)
        {
            return new string((pTexto ?? "").Where(char.IsDigit).ToArray());
        }

        private static List<RetornoEndereco> Consultar(string pFiltro, params NpgsqlParameter[] pParametros)
        {
            PelvivioConnection lConexao = PelvivioConnection.LoadFromConfig("default", @"Correios\Log");
            string lSql = "select cep, logradouro, bairro, cidade, uf from correios.endereco where " + pFiltro + " order by uf, cidade, logradouro, cep";

            return lConexao.Executar(lSql, pParametros, lComando =>
            {
                List<RetornoEndereco> lRetorno = new List<RetornoEndereco>();
                using (NpgsqlDataReader lLeitor = lComando.ExecuteReader())
                {
                    while (lLeitor.Read())
                    {
                        lRetorno.Add(new RetornoEndereco
                        {
                            CEP = lLeitor.GetString(0),
                            Logradouro = lLeitor.IsDBNull(1) ? null : lLeitor.GetString(1),
                            Bairro = lLeitor.IsDBNull(2) ? null : lLeitor.GetString(2),
                            Cidade = lLeitor.IsDBNull(3) ? null : lLeitor.GetString(3),
                            UF = lLeitor.IsDBNull(4) ? null : lLeitor.GetString(4)
                        });
                    }
                }
                return lRetorno;
            });
        }
        #endregion
    }
}
