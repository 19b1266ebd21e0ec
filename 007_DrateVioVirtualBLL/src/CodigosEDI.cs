/*
 * Applies one unit's staged EDI lines of one type to a code table. It reads them in id order,
 * splits each on ';', trims the fields and runs the caller's SQL with the parameters the caller
 * builds from them. It then deletes those staged lines and returns a count message. Lines with too
 * few fields are not applied but are quoted in the message, and they are deleted with the rest.
 */
using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The code tables loaded by PelvivioEdi.ImportarEdi (countries, states, cities): the lines of an
    /// EDI type that a unit loaded, their fields separated by ';', each applied by pAplicar and then
    /// taken off the staging table.
    /// </summary>
    internal static class CodigosEDI
    {
        internal static string Importar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoEdiTipo,
                                        int pCampos, string pDescricao, string pSql, Func<string[], NpgsqlParameter[]> pParametros)
        {
            // Builds fresh parameters for each of the two queries that share this filter.
            var lFiltro = new Func<NpgsqlParameter[]>(() => new[] { new NpgsqlParameter("tipo", pCodigoEdiTipo), new NpgsqlParameter("grupo", pGrupo),
                new NpgsqlParameter("empresa", pEmpresa), new NpgsqlParameter("filial", pFilial), new NpgsqlParameter("unidade", pUnidade) });
            const string lOnde = "where codigoeditipo = @tipo and grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade";
            List<string> lLinhas = pConexao.Executar("select conteudo from pelvivioedi_importacao " + lOnde + " order by id", lFiltro(), c =>
            {
                var lLista = new List<string>();
                using (var lLeitor = c.ExecuteReader())
                    while (lLeitor.Read())
                        lLista.Add(lLeitor.GetString(0));
                return lLista;
            });

            int lImportados = 0;
            var lErros = new List<string>();
            foreach (string lLinha in lLinhas)
            {
                string[] lCampos = lLinha.Split(';');
                // With pCampos 4, "1;BR;SP" gives three fields and is reported; fields beyond
                // pCampos are allowed and left to the caller's mapping.
                if (lCampos.Length < pCampos)
                {
                    lErros.Add(string.Format("Linha inválida: \"{0}\".", lLinha));
                    continue;
                }
                for (int i = 0; i < lCampos.Length; i++)
                    lCampos[i] = lCampos[i].Trim();
                pConexao.Executar(pSql, pParametros(lCampos), c => c.ExecuteNonQuery());
                lImportados++;
            }
            // Runs after the loop whatever was applied, so reported lines go too; an exception
            // from any line skips it.
            pConexao.Executar("delete from pelvivioedi_importacao " + lOnde, lFiltro(), c => c.ExecuteNonQuery());
            return string.Format("{0} {1} importado(s).", lImportados, pDescricao) + (lErros.Count > 0 ? " " + string.Join(" ", lErros) : string.Empty);
        }
    }
}
