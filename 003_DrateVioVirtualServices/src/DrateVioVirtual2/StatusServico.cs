/*
 * Checks whether the document web service is available for a document type and a group, company,
 * branch and unit. StatusServico keeps the connection from BaseBLL. Consultar turns the numeric
 * document type into an enum, hands the query to the CTe or NFe status checker and returns that
 * checker's result. Only a successful CTe query is logged, and only when the
 * LogarUtilizacaoServicosSefaz app setting is true. Exceptions are caught and returned as a failed
 * result.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using System;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    public class StatusServico : BaseBLL
    {
        private String chaveAcessoWS;

        /// <summary>
        /// The connection goes to BaseBLL, whose Conexao is then given to each status checker and
        /// to the log.
        /// </summary>
        public StatusServico(PelvivioConnection pConexao, String pChaveAcessoWS)
            : base(pConexao)
        {
            chaveAcessoWS = pChaveAcessoWS;
        }

        /// <summary>
        /// pServicoVirtualContingencia defaults to empty and is passed unchanged, like the four
        /// numeric identifiers, to whichever checker is chosen.
        /// </summary>
        public RetornoDrateVioVirtual2Simples Consultar(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pServicoVirtualContingencia = "")
        {
            // Created first so that the default branch and the catch block have an object to mark
            // as failed.
            RetornoDrateVioVirtual2Simples lRetorno = new RetornoDrateVioVirtual2Simples();
            try
            {
                DrateVio.Virtual.Types.Enums.TipoDocumento lTipoDocumento = EnumHelper.EnumValueOf<DrateVio.Virtual.Types.Enums.TipoDocumento>(pTipoDocumento);
                switch (lTipoDocumento)
                {
                    case DrateVio.Virtual.Types.Enums.TipoDocumento.CTe:
                        // The using block disposes the checker once its result has been copied
                        // into lRetorno.
                        using (CTe.ConsultaStatusServico lConsultaStatusServico = new CTe.ConsultaStatusServico(Conexao))
                        {
                            lRetorno = lConsultaStatusServico.Consultar(pGrupo, pEmpresa, pFilial, pUnidade, pServicoVirtualContingencia);

                            // Read after the query. A missing setting converts to false, which
                            // leaves logging off.
                            Boolean logarUtilizacaoServicosSefaz = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]);

                            if (lRetorno.Sucesso)
                            {
                                if (logarUtilizacaoServicosSefaz)
                                {

                                    // Frame 1 is the method that called Consultar, so the log
                                    // records the caller and not this method.
                                    String lMetodoCorrente = new System.Diagnostics.StackFrame(1).GetMethod().ToString();
                                    System.Text.StringBuilder lParametrosEmString = new System.Text.StringBuilder();
                                    // With values 1 to 5 the parameters build "Tipo Documento: 1
                                    // Grupo: 2 Empresa: 3 Filial: 4 Unidade: 5 ", with a trailing
                                    // space.
                                    lParametrosEmString.AppendFormat(String.Format("Tipo Documento: {0} ", pTipoDocumento));
                                    lParametrosEmString.AppendFormat(String.Format("Grupo: {0} ", pGrupo));
                                    lParametrosEmString.AppendFormat(String.Format("Empresa: {0} ", pEmpresa));
                                    lParametrosEmString.AppendFormat(String.Format("Filial: {0} ", pFilial));
                                    lParametrosEmString.AppendFormat(String.Format("Unidade: {0} ", pUnidade));
                                    string lMensagemContingencia = "Consultar Status Servico";
                                    BLL.LogSistema.GeraLogConsultas(Conexao, DrateVio.Virtual.Types.Enums.TipoConsulta.StatusServico.GetHashCode(), lMetodoCorrente, lParametrosEmString.ToString(), lMensagemContingencia, false);
                                }
                            }
                        }
                        break;
                    case DrateVio.Virtual.Types.Enums.TipoDocumento.NFe:
                        using (NFe.ConsultaStatusServico lConsultaStatusServico = new NFe.ConsultaStatusServico(Conexao))
                        {
                            lRetorno = lConsultaStatusServico.Consultar(pGrupo, pEmpresa, pFilial, pUnidade, pServicoVirtualContingencia);
                        }
                        break;
                    default:
                        // Document types other than CTe and NFe get a failure message built from
                        // the enum's description.
                        lRetorno.Sucesso = false;
                        lRetorno.DescricaoRetorno = String.Format("Tipo de documento {0} não homologado para Consulta de Status de Serviço.", EnumHelper.DescriptionOf(lTipoDocumento));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from the enum conversion, the query, the setting conversion or the
                // logging all end here, so the caller always receives a result object.
                lRetorno.Sucesso = false;
                lRetorno.SetMensagem("Ao tentar consulta o status de serviço.", ex);

            }
            return lRetorno;
        }
    }
}
