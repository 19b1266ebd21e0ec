using System.Collections.Generic;
using DrateVio.Virtual.Types.SolriRa;
using Enums = DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL.SolriRa
{
    /// <summary>
    /// The trip manifests (DUV) to send to their risk manager: each with its last risk management
    /// request, the manager of that request and the layout of the company's configuration.
    /// </summary>
    public partial class SolriRa
    {
        #region Manifestos
        private const string SqlManifesto =
            @"select gr.sequencia as sequenciagr, gr.tipodocumentoorigem as tipodocumento, m.grupo, m.empresa, m.filial, m.unidade, m.diferenciadornumero,
                     m.serie, m.numero as numerosequencia, coalesce(gr.situacao, 0) as situacaoenviogr, gr.idgerenciadorarisco as gerenciadorarisco,
                     coalesce(c.versaolayout, 0) as versaolayout
                from manifesto m
                join gerenciamentorisco gr on gr.sequencia = (select max(g.sequencia) from gerenciamentorisco g
                                                               where g.tipodocumentoorigem = @tipo and g.grupodocumentoorigem = m.grupo and g.empresadocumentoorigem = m.empresa
                                                                 and g.filialdocumentoorigem = m.filial and g.unidadedocumentoorigem = m.unidade
                                                                 and g.diferenciadornumerodocumentoorigem = m.diferenciadornumero and g.seriedocumentoorigem = m.serie
                                                                 and g.numerosequenciadocumentoorigem = m.numero)
                left join gerenciadorarisco_configuracao c on c.grupo = gr.grupodocumentoorigem and c.empresa = gr.empresadocumentoorigem and c.idgerenciadorarisco = gr.idgerenciadorarisco
               where m.grupo = @grupo and m.empresa = @empresa and m.filial = @filial and m.unidade = @unidade";

        /// <summary>The unit's manifests that the user pCodigoUsuario has marked (manifesto.usuariomark) and that have a request.</summary>
        public List<DUVResumido> CarregaManifestosMarcadosPK(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
        {
            return this.Consultar<DUVResumido>(SqlManifesto + " and m.usuariomark = @usuario order by m.diferenciadornumero, m.serie, m.numero",
                Parametro("tipo", (int)Enums.TipoDocumento.DUV), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial),
                Parametro("unidade", pUnidade), Parametro("usuario", pCodigoUsuario));
        }

        /// <summary>The manifest of the key with its request; empty when it does not exist or has no request.</summary>
        public List<DUVResumido> CarregaManifestoPK(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return this.Consultar<DUVResumido>(SqlManifesto + " and m.diferenciadornumero = @diferenciador and m.serie = @serie and m.numero = @numero",
                Parametro("tipo", (int)Enums.TipoDocumento.DUV), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial),
                Parametro("unidade", pUnidade), Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }
        #endregion
    }
}
