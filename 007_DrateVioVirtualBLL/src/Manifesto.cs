/*
 * Reads cargo manifests and drives their automatic print. SelectLastByConhecimento joins manifesto
 * to manifesto_conhecimento on the manifest's full key, filters by the bill's key and keeps the
 * newest match. Printing is a two-step cycle: porDocumentoImpressao lists a unit's manifests
 * waiting in state 1 from a date on, and marcaComoImpresso moves each printed one to state 2. Both
 * print methods first replace the instance's Conexao with the connection passed in, and later
 * calls on the same object keep using it.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The cargo manifests (table manifesto) and the bills each carries (table manifesto_conhecimento).</summary>
    public class Manifesto : BaseBLL
    {
        #region Construtores
        public Manifesto() : base()
        {
        }

        public Manifesto(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The newest manifest that carries the bill; null when none does.</summary>
        public Types.Manifesto SelectLastByConhecimento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Every part of the manifest key (grupo, empresa, filial, unidade,
            // diferenciadornumero, serie, numero) is matched against the link row's ...manifesto
            // columns. The bill condition comes from Conhecimento.ChaveConhecimento on alias c,
            // with values from ParametrosChave. Ordering by dtemissao, then numero, both
            // descending, with limit 1 keeps the newest; two manifests issued at the same time
            // fall to the higher number. FirstOrDefault turns an empty list into null.
            return this.Consultar<Types.Manifesto>("select m.* from manifesto m join manifesto_conhecimento c on c.grupo = m.grupo and c.empresa = m.empresa and c.filialmanifesto = m.filial " +
                "and c.unidademanifesto = m.unidade and c.diferenciadornumeromanifesto = m.diferenciadornumero and c.seriemanifesto = m.serie and c.numeromanifesto = m.numero " +
                "where " + Conhecimento.ChaveConhecimento("c") + " order by m.dtemissao desc, m.numero desc limit 1",
                Conhecimento.ParametrosChave(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero)).FirstOrDefault();
        }
        #endregion

        #region Impressão automática
        /// <summary>The documents of the unit issued from pApartirDe on that wait for their automatic print (manifestoimpressaautomatica 1).</summary>
        public IList<Types.Manifesto> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            // The assignment outlives this call, so every later query on this object goes through
            // pConexao.
            this.Conexao = pConexao;
            return this.Consultar<Types.Manifesto>("select * from manifesto where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and dtemissao >= @apartirde and manifestoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("apartirde", pApartirDe));
        }

        /// <summary>Moves the document from the automatic print state 1 (waiting) to 2 (printed); any other state is kept.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            this.Conexao = pConexao;
            // The extra condition manifestoimpressaautomatica = 1 leaves any row in another state
            // untouched, so a second call for the same document changes nothing.
            this.Executar("update manifesto set manifestoimpressaautomatica = 2 where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero and manifestoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }
        #endregion
    }
}
