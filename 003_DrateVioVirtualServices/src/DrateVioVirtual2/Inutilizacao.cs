/*
 * Routes number-invalidation requests for electronic documents to the CT-e or NF-e handler chosen
 * by the numeric document type. Each of the three methods converts pTipoDocumento to TipoDocumento
 * and creates the matching CTe.Inutilizacao or NFe.Inutilizacao on this object's connection. It
 * disposes that handler after one call and returns the handler's result unchanged. Unsupported
 * types and caught exceptions become unsuccessful results instead of exceptions, so callers must
 * check Sucesso. Only the range method prepares a log folder before dispatching.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;
using Helpers = DrateVio.Helpers;
using BLL = DrateVio.Virtual.BLL;
using Types = DrateVio.Virtual.Types;
using OpenAccess = DrateVio.Virtual.OpenAccess;
using Util = DrateVio.Virtual.Util;
using Structs = DrateVio.Virtual.Util.Structs;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// The handlers it creates receive this object's Conexao, so all of their work runs on the same
    /// PelvivioConnection.
    /// </summary>
    public class Inutilizacao : BLL.BaseBLL
    {
        private string chaveAcessoWS;

        public Inutilizacao(OpenAccess.PelvivioConnection pConexao, string pChaveAcessoWS)
            : base(pConexao)
        {
            this.chaveAcessoWS = pChaveAcessoWS;
        }
        
        /// <summary>
        /// Invalidates one document identified by its access key and reports the outcome in a
        /// single result.
        /// </summary>
        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples InutilizarDocumento(int pTipoDocumento, string pChaveAcesso, string pJustificativa)
        {
            Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
            try
            {
                // Any exception from this conversion or from the handler is caught below and
                // reported through SetMensagem together with the access key.
                Types.Enums.TipoDocumento doc = OpenAccess.EnumHelper.EnumValueOf<Types.Enums.TipoDocumento>(pTipoDocumento);
                switch (doc)
                {
                    case DrateVio.Virtual.Types.Enums.TipoDocumento.ConhecimentoTransporteTercerizacao:
                        using (CTe.Inutilizacao bll = new CTe.Inutilizacao(this.Conexao))
                            retorno = bll.InutilizarDocumento(pChaveAcesso, pJustificativa);
                        break;

                    // The NFS-e type is served by the NFe handler, not by a separate one.
                    case DrateVio.Virtual.Types.Enums.TipoDocumento.NotaFiscaldeServicosEletrônicaNFS_e:
                        using (NFe.Inutilizacao bll = new NFe.Inutilizacao(this.Conexao))
                            retorno = bll.InutilizarDocumento(pChaveAcesso, pJustificativa);
                        break;

                    default:
                        retorno.Sucesso = false;
                        // DescriptionOf supplies the readable name of the type, so the message
                        // names it instead of showing the raw number.
                        retorno.DescricaoRetorno = string.Format("Tipo de documento {0} não homologado para inutilização de número de documento por chave de acesso.", OpenAccess.EnumHelper.DescriptionOf(doc));
                        break;
                }
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Erro ao tentar inutilizar o numero do documento de chave de acesso " + pChaveAcesso + ".", ex);
            }

            return retorno;
        }

        /// <summary>
        /// Returns the handler's list of per-document results; for an unsupported type or an
        /// exception the list holds a single failure entry.
        /// </summary>
        public List<Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples> InutilizarLote(int pTipoDocumento, int pGrupo, int pEmpresa, string pUF, long pNumeroLote, string pJustificativa)
        {
            List<Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples> retorno = new List<Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>();
            try
            {
                Types.Enums.TipoDocumento doc = OpenAccess.EnumHelper.EnumValueOf<Types.Enums.TipoDocumento>(pTipoDocumento);
                switch (doc)
                {
                    case DrateVio.Virtual.Types.Enums.TipoDocumento.ConhecimentoTransporteTercerizacao:
                        using (CTe.Inutilizacao bll = new CTe.Inutilizacao(this.Conexao))
                            retorno = bll.InutilizarLote(pGrupo, pEmpresa, pUF, pNumeroLote, pJustificativa);
                        break;

                    case DrateVio.Virtual.Types.Enums.TipoDocumento.NotaFiscaldeServicosEletrônicaNFS_e:
                        using (NFe.Inutilizacao bll = new NFe.Inutilizacao(this.Conexao))
                            retorno = bll.InutilizarLote(pGrupo, pEmpresa, pUF, pNumeroLote, pJustificativa);
                        break;

                    default:
                        Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retSimples = new Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples()
                        {
                            Sucesso = false,
                            DescricaoRetorno = string.Format("Tipo de documento {0} não homologado para inutilização de lote.", OpenAccess.EnumHelper.DescriptionOf(doc))
                        };
                        // The list created above is still empty here, so this failure is its only
                        // entry.
                        retorno.Add(retSimples);
                        break;
                }
            }
            catch (Exception ex)
            {
                // When the handler throws, retorno is still the empty list created above, so the
                // caller gets just this one failure entry.
                Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples ret = new Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
                ret.Sucesso = false;
                ret.SetMensagem("Erro ao tentar inutilizar o número dos documentos da composição do lote " + pNumeroLote + ".", ex);
                retorno.Add(ret);
            }

            return retorno;
        }
        
        /// <summary>
        /// Inutilizar faixa de numeros não utilizados de documentos entregues a SEFAZ.
        /// </summary>
        /// <param name="pGrupo">Grupo do documento.</param>
        /// <param name="pEmpresa">Empresa do documento.</param>
        /// <param name="pFilial">Filial do documento.</param>
        /// <param name="pUnidade">Unidade do documento.</param>
        /// <param name="pSerie">Serie do docuemnto.</param>
        /// <param name="pCodigoUsuario">Usuario que deseja inutilizar o numero do documento.</param>
        /// <param name="pAno">Ano do documento.</param>
        /// <param name="pNumeroInicial">Numero inicial do documento a ser inutilizado.</param>
        /// <param name="pNumeroFinal">Numero final do documento a ser inutilizado.</param>
        /// <param name="pJustificativa">Justificativa da inutilizacao.</param>
        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples InutilizarFaixa(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSerie, int pCodigoUsuario, int pAno, int pNumeroInicial, int pNumeroFinal, string pJustificativa)
        {
            Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
            try
            {
                // Same dispatch as the two methods above, but each case first points the
                // connection's log at a folder for its document type.
                Types.Enums.TipoDocumento doc = OpenAccess.EnumHelper.EnumValueOf<Types.Enums.TipoDocumento>(pTipoDocumento);
                switch (doc)
                {
                    case DrateVio.Virtual.Types.Enums.TipoDocumento.ConhecimentoTransporteTercerizacao:
                        // The log folder is set on the shared connection before the handler is
                        // created, so the handler writes to the CT-e log path.
                        this.Conexao.SetupLog("DrateVioVirtual2\\CTe\\Log");
                        using (CTe.Inutilizacao bll = new CTe.Inutilizacao(this.Conexao))
                            retorno = bll.InutilizarFaixa(pGrupo, pEmpresa, pFilial, pUnidade, pSerie, pCodigoUsuario, pAno, pNumeroInicial, pNumeroFinal, pJustificativa);
                        break;

                    case DrateVio.Virtual.Types.Enums.TipoDocumento.NotaFiscaldeServicosEletrônicaNFS_e:
                        // The NFS-e type logs under the NFe folder, which matches the handler
                        // class that serves it.
                        this.Conexao.SetupLog("DrateVioVirtual2\\NFe\\Log");
                        using (NFe.Inutilizacao bll = new NFe.Inutilizacao(this.Conexao))
                            retorno = bll.InutilizarFaixa(pGrupo, pEmpresa, pFilial, pUnidade, pSerie, pCodigoUsuario, pAno, pNumeroInicial, pNumeroFinal, pJustificativa);
                        break;

                    default:
                        retorno.Sucesso = false;
                        retorno.DescricaoRetorno = string.Format("Tipo de documento {0} não homologado para inutilização de faixa.", OpenAccess.EnumHelper.DescriptionOf(doc));
                        break;
                }
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                // Example: pNumeroInicial 10 and pNumeroFinal 20 give a message ending in "faixa
                // 10 até 20", followed by the exception details added by SetMensagem.
                retorno.SetMensagem("Erro ao tentar inutilizar a faixa " + pNumeroInicial + " até " + pNumeroFinal, ex);
            }

            return retorno;
        }

    }
}
