using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.NFSe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.NFSe.G2KA.Integracao;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using System;
using System.IO;
using System.Web.Services.Protocols;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// Classe responsável pelo processamento dos dados da G2KA.
    /// </summary>
    public class G2KA_Solicitacao
    {
        /// <summary>
        /// Atributo interno responsável por conter a conexão com o banco de dados.
        /// </summary>
        PelvivioConnection conexao;
        /// <summary>
        /// Atributo interno responsável por conter os dados da configuração da NFSe.
        /// </summary>
        Configuracao configuracao;
        /// <summary>
        /// Atributo interno representando o códgio do usuário que está solicitando o processamento.
        /// </summary>
        int codigoUsuario = 1;

        /// <summary>
        /// Construtor que efetua a conexão com base no objeto de conexão representado e carrega os dados da configuração.
        /// </summary>
        /// <param name="pConexao">Objeto de conexão com o banco de dados.</param>
        /// <param name="pGrupo">Código do grupo.</param>
        /// <param name="pEmpresa">Código da empresa.</param>
        /// <param name="pFilial">Código da filial.</param>
        /// <param name="pUnidade">Código da unidade.</param>
        public G2KA_Solicitacao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            // Conexão com o DataBase.
            this.conexao = pConexao;
            // Carregar os Dados da Configuração
            configuracao = new Configuracao(pConexao);
            // The final argument is passed as false; any later read of the configuration, such as
            // the export folders or the integration URL, depends on what this load filled in for
            // the given group, company, branch and unit.
            configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, Integradora.G2KA, false);
        }

        /// <summary>
        /// Método responsável pelo envio da solicição para a emissão da NFSe.
        /// </summary>
        /// <param name="pGrupo">Código do grupo.</param>
        /// <param name="pEmpresa">Código da empresa.</param>
        /// <param name="pFilial">Código da filial.</param>
        /// <param name="pUnidade">Código da unidade.</param>
        /// <param name="pDiferenciadorNumero">Código do diferenciador número.</param>
        /// <param name="pSerie">Número da série.</param>
        /// <param name="pNumero">Número da sequencia.</param>
        /// <returns>Retorna um obbjeto padronizado com o retorno da transação.</returns>
        public RetornoNFSe Emissao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Cria Objeto de Retorno
            RetornoNFSe retorno = new RetornoNFSe()
                                    {
                                        TipoDocumento = TipoDocumento.NFSe,
                                        Grupo = pGrupo,
                                        Empresa = pEmpresa,
                                        Filial = pFilial,
                                        Unidade = pUnidade,
                                        DiferenciadorNumero = pDiferenciadorNumero,
                                        Serie = pSerie,
                                        NumeroSequencia = pNumero
                                    };

            // Validar Transação
            using (DrateVio.Virtual.BLL.NFSe.NotaFiscalServico nfse = new DrateVio.Virtual.BLL.NFSe.NotaFiscalServico(conexao))
            {
                // Any non-empty message counts as a rejection and is returned unchanged; nothing
                // has been generated, written or sent at this point, so no cleanup is needed.
                String mensagem = nfse.ValidarSolicitacaoEmissao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                if (!string.IsNullOrEmpty(mensagem))
                {
                    // Returning here leaves the document's status untouched, unlike the generation
                    // failures below, which call Cancelar.
                    retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                    retorno.Mensagem = mensagem;
                    return retorno;
                }
            }

            // Atributos auxiliares
            string xml;
            // Its ChildLog entries are treated as generation errors; a log with no child entries
            // means the XML can go on to disk and transmission.
            DrateVio.Virtual.Types.LoteExportacaoEdi log;

            // Instancia a class de integração deste provedor
            try
            {
                // Gera o arquivo de envio
                log = G2KA.GeraArquivo_Envio(conexao, out xml
                                                    , pGrupo
                                                    , pEmpresa
                                                    , pFilial
                                                    , pUnidade
                                                    , pDiferenciadorNumero
                                                    , pSerie
                                                    , pNumero);
            }
            catch (System.Exception err)
            {
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // InnerException is formatted through its ToString, so the message holds the inner
                // type, text and stack trace, or nothing at all when there is no inner exception.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar gerar o arquivo:\r\n{0}\t{1}", err.Message, err.InnerException);

                // Gera o Log do Processo
                using (DrateVio.Virtual.BLL.NotaFiscalServico nfse = new DrateVio.Virtual.BLL.NotaFiscalServico(conexao))
                {
                    // A generation exception cancels the document through the BLL with this
                    // message as the reason, so a failed issue request does not remain pending.
                    nfse.Cancelar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, codigoUsuario, retorno.Mensagem);
                }
                // retorna
                return retorno;
            }

            // Existe log? Existe Erro?
            if (log.ChildLog.Count > 0)
            {
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // GeraMsgLote builds the user-facing text from the child entries of the log, and
                // the same text is passed as the cancellation reason below.
                retorno.Mensagem = DrateVio.Virtual.BLL.LoteExportacaoEdi.GeraMsgLote(log);

                // Gera o Log do Processo
                using (DrateVio.Virtual.BLL.NotaFiscalServico nfse = new DrateVio.Virtual.BLL.NotaFiscalServico(conexao))
                {
                    // This call adds a trailing true that the exception path above does not pass,
                    // so the two cancellation calls are not interchangeable.
                    nfse.Cancelar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, codigoUsuario, retorno.Mensagem, true);
                }
                // retorna
                return retorno;
            }

            // Salva em disco.
            try
            {
                // Grava o Arquivo na Pasta Respectiva.
                Util.Helpers.Xml.SaveAtFileSystem(xml
                                        , Path.Combine(configuracao.DiretorioExportacao.SolicitacaoEmissao
                                        , $"envio-{pUnidade.ToString().LPad(2, '0')}{pDiferenciadorNumero.ToString().LPad(2, '0')}{pSerie.ToString().LPad(3, '0')}{pNumero.ToString().LPad(10, '0')}.xml"));
            }
            catch (System.Exception err)
            {
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // The file is written before any transaction opens, so a failure here changes
                // nothing in the database and the document keeps its current status.
                retorno.Mensagem = string.Format("Ocorreu um erro ao tentar gravar o xml em disco:\r\n{0}\t{1}", err.Message, err.InnerException);
                // Retorno
                return retorno;
            }

            // Inicio da Transação.
            conexao.BeginTransaction();

            // Instancia a class de integração deste provedor
            try
            {
                // Solicita a Emissão junto a G2KA
                var servico = new IntegracaoWSService { Url = configuracao.UrlIntegracaoG2KA };
                // Transmission happens inside the open transaction but cannot be undone; if a
                // later step rolls back, the service has already received the XML while the
                // database shows no record of sending it.
                servico.enviarDocumentoFormatoXML(1, true, xml);
            }
            catch (SoapException err)
            {
                // Rollback
                conexao.RollbackTransaction();
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // SoapException is caught before the general handler because the service reported
                // a fault, and the message points the user to network and proxy settings.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar transmitir o arquivo. Verifique as consigurações de Rede e Proxy:\r\n{0}\t{1}", err.Message, err.InnerException);
                return retorno;
            }
            catch (System.Exception err)
            {
                // Rollback
                conexao.RollbackTransaction();
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // Every failure after BeginTransaction rolls back before returning, so the
                // transaction is never left open on the shared connection.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar transmitir o arquivo:\r\n{0}\t{1}", err.Message, err.InnerException);
                return retorno;
            }

            // Grava o Arquivo no Banco de Dados.
            try
            {
                // The XML is stored as an Envio file only after the service accepted it, so a
                // stored send file implies a completed transmission.
                NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, xml, (int)TipoArquivoNFSe.Envio);
            }
            catch (System.Exception err)
            {
                // Rollback
                conexao.RollbackTransaction();
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // A rollback here leaves the file on disk and the request already sent, while no
                // database record of either exists.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar gravar o arquivo no banco de dados:\r\n{0}\t{1}", err.Message, err.InnerException);
                return retorno;
            }

            // Troca a Situação para Aguardando Processamento Sefaz.
            try
            {
                // The status change to awaiting processing is the last step inside the transaction
                // and is committed together with the stored XML.
                SituacaoNFSe.AguardandoProcessamento(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            }
            catch (System.Exception err)
            {
                // Rollback
                conexao.RollbackTransaction();
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // As in the other steps, the error text holds the exception message and its inner
                // exception separated by a tab.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar trocar a situação do documento:\r\n{0}\t{1}", err.Message, err.InnerException);
                return retorno;
            }

            // Finaliza a Transação
            conexao.CommitTransaction();

            // Sinaliza o Sucesso
            retorno.SituacaoProcessamento = SituacaoProcessamento.Sucesso;
            // Success means only that the request was sent; authorization by the municipality
            // comes later and is not checked here.
            retorno.Mensagem = "Solicitação de Emissão Enviada com Sucesso. Aguardando Autorização da Prefeitura.";

            // Retorno
            return retorno;
        }

        /// <summary>
        /// Método responsável pelo envio da solicição de cancelamento de uma NFSe.
        /// </summary>
        /// <param name="pGrupo">Código do grupo.</param>
        /// <param name="pEmpresa">Código da empresa.</param>
        /// <param name="pFilial">Código da filial.</param>
        /// <param name="pUnidade">Código da unidade.</param>
        /// <param name="pDiferenciadorNumero">Código do diferenciador número.</param>
        /// <param name="pSerie">Número da série.</param>
        /// <param name="pNumero">Número da sequencia.</param>
        /// <param name="pMotivo">Motivo do cancelamento.</param>
        /// <returns>Retorna um obbjeto padronizado com o retorno da transação.</returns>
        public RetornoNFSe Cancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string pMotivo)
        {
            // Cria Objeto de Retorno
            RetornoNFSe retorno = new RetornoNFSe()
                                    {
                                        TipoDocumento = TipoDocumento.NFSe,
                                        Grupo = pGrupo,
                                        Empresa = pEmpresa,
                                        Filial = pFilial,
                                        Unidade = pUnidade,
                                        DiferenciadorNumero = pDiferenciadorNumero,
                                        Serie = pSerie,
                                        NumeroSequencia = pNumero
                                    };

            // Validar Transação
            using (DrateVio.Virtual.BLL.NFSe.NotaFiscalServico nfse = new DrateVio.Virtual.BLL.NFSe.NotaFiscalServico(conexao))
            {
                // Cancellation validation rejects the request before any XML is generated, and on
                // rejection the document status is left as it is.
                String mensagem = nfse.ValidarSolicitacaoCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                if (!string.IsNullOrEmpty(mensagem))
                {
                    retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                    retorno.Mensagem = mensagem;
                    return retorno;
                }
            }

            // Atributos auxiliares
            string xml;
            // Generation errors on this path only return a message; unlike issuing, they never
            // cancel the document.
            DrateVio.Virtual.Types.LoteExportacaoEdi log;

            // Instancia a class de integração deste provedor
            try
            {
                // Gera o arquivo de cancelamento
                log = G2KA.GeraArquivo_Cancelamento(conexao, out xml
                                                           , pGrupo
                                                           , pEmpresa
                                                           , pFilial
                                                           , pUnidade
                                                           , pDiferenciadorNumero
                                                           , pSerie
                                                           , pNumero
                                                           , pMotivo);
            }
            catch (System.Exception err)
            {
                // Sinaliza o Erro
                retorno.Mensagem = string.Format("Ocorreu um erro ao tentar gerar o arquivo de Cancelamento:\r\n{0}\t{1}", err.Message, err.InnerException);
                // With no status change on failure, the document keeps its previous status and the
                // cancellation can be requested again.
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // Retorno
                return retorno;
            }

            // Existe log? Existe Erro?
            if (log.ChildLog.Count > 0)
            {
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // The log message goes only to the caller; nothing is recorded against the
                // document.
                retorno.Mensagem = DrateVio.Virtual.BLL.LoteExportacaoEdi.GeraMsgLote(log);
                // Retorno
                return retorno;
            }

            // Salva em disco.
            try
            {
                // Grava o Arquivo na Pasta Respectiva.
                Util.Helpers.Xml.SaveAtFileSystem(xml, Path.Combine(configuracao.DiretorioExportacao.SolicitacaoCancelamento, $"canc-{pUnidade.ToString().LPad(2, '0')}{pDiferenciadorNumero.ToString().LPad(2, '0')}{pSerie.ToString().LPad(3, '0')}{pNumero.ToString().LPad(10, '0')}.xml"));
            }
            catch (System.Exception err)
            {
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // The name uses the same zero-padded key as the issue file with a "canc-" prefix,
                // for example unit 1, distinguisher 2, series 3, number 45 gives
                // canc-01020030000000045.xml.
                retorno.Mensagem = string.Format("Ocorreu um erro ao tentar gravar o xml em disco:\r\n{0}\t{1}", err.Message, err.InnerException);
                // Retorno
                return retorno;
            }

            // Inicio da Transação.
            conexao.BeginTransaction();

            // Instancia a class de integração deste provedor
            try
            {
                // Solicita o canelamento junto ao servidor da G2KA
                var servico = new IntegracaoWSService { Url = configuracao.UrlIntegracaoG2KA };
                // The cancellation is transmitted inside the transaction; any exception rolls back
                // before returning.
                servico.enviarCancelamentoFormatoXML(1, true, xml);
            }
            catch (SoapException err)
            {
                // Rollback
                conexao.RollbackTransaction();
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // Fault handling matches Emissao so that both operations report network and proxy
                // problems the same way.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar transmitir o arquivo de Cancelamento. Verifique as consigurações de Rede e Proxy:\r\n{0}\t{1}", err.Message, err.InnerException);
                return retorno;
            }
            catch (System.Exception err)
            {
                // Rollback
                conexao.RollbackTransaction();
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // A general exception here also rolls back the transaction opened above before
                // returning the error.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar transmitir o arquivo de Cancelamento:\r\n{0}\t{1}", err.Message, err.InnerException);
                return retorno;
            }

            // Grava o Arquivo no Banco de Dados.
            try
            {
                NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, xml, (int)TipoArquivoNFSe.Cancelamento);
            }
            catch (System.Exception err)
            {
                // Rollback
                conexao.RollbackTransaction();
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar gravar o arquivo de Cancelamento no banco de dados:\r\n{0}\t{1}", err.Message, err.InnerException);
                return retorno;
            }

            // Troca a Situação para Aguardando Cancelamento.
            try
            {
                // The document moves to awaiting cancellation and is committed together with the
                // stored cancellation XML.
                SituacaoNFSe.AguardandoCancelamento(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            }
            catch (System.Exception err)
            {
                // Rollback
                conexao.RollbackTransaction();
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // A rollback here also discards the cancellation file stored just before, while
                // the request has already reached the service.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar trocar a situação do documento:\r\n{0}\t{1}", err.Message, err.InnerException);
                return retorno;
            }

            // Finaliza a Transação
            conexao.CommitTransaction();

            // Sinaliza o Sucesso
            retorno.SituacaoProcessamento = SituacaoProcessamento.Sucesso;
            // The message tells the user the cancellation is still pending approval by the
            // municipality.
            retorno.Mensagem = "Solicitação de Cancelamento Enviada com Sucesso. Aguardando Autorização da Prefeitura.";

            // Retorno
            return retorno;
        }

        /// <summary>
        /// Método responsável pelo envio da solicição de reimpressão de uma NFSe.
        /// </summary>
        /// <param name="pGrupo">Código do grupo.</param>
        /// <param name="pEmpresa">Código da empresa.</param>
        /// <param name="pFilial">Código da filial.</param>
        /// <param name="pUnidade">Código da unidade.</param>
        /// <param name="pDiferenciadorNumero">Código do diferenciador número.</param>
        /// <param name="pSerie">Número da série.</param>
        /// <param name="pNumero">Número da sequencia.</param>
        /// <returns>Retorna um obbjeto padronizado com o retorno da transação.</returns>
        public RetornoNFSe Reimpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Cria Objeto de Retorno
            RetornoNFSe retorno = new RetornoNFSe()
                                    {
                                        TipoDocumento = TipoDocumento.NFSe,
                                        Grupo = pGrupo,
                                        Empresa = pEmpresa,
                                        Filial = pFilial,
                                        Unidade = pUnidade,
                                        DiferenciadorNumero = pDiferenciadorNumero,
                                        Serie = pSerie,
                                        NumeroSequencia = pNumero
                                    };

            // Atributos auxiliares
            string xml;
            // Reprinting runs no validation and opens no transaction; it only generates, sends and
            // stores the XML.
            DrateVio.Virtual.Types.LoteExportacaoEdi log;

            // Instancia a class de integração deste provedor
            try
            {
                // Gera o arquivo de reimpressão
                log = G2KA.GeraArquivo_Reimpressao(conexao, out xml
                                                          , pGrupo
                                                          , pEmpresa
                                                          , pFilial
                                                          , pUnidade
                                                          , pDiferenciadorNumero
                                                          , pSerie
                                                          , pNumero
                                                          , 1);
            }
            catch (System.Exception err)
            {
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // A generation error returns right away and leaves the document unchanged.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar gerar o arquivo de Reimpressão:\r\n{0}\t{1}", err.Message, err.InnerException);
                // Retorno
                return retorno;
            }

            // Existe log? Existe Erro?
            if (log.ChildLog.Count > 0)
            {
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // The child log messages are returned as they are, without cancelling the document
                // or changing its status.
                retorno.Mensagem = DrateVio.Virtual.BLL.LoteExportacaoEdi.GeraMsgLote(log);
                // Retorno
                return retorno;
            }

            // Instancia a class de integração deste provedor
            try
            {
                // Solicita a Reimpressão do documento junto a G2KA
                var servico = new IntegracaoWSService { Url = configuracao.UrlIntegracaoG2KA };
                // Unlike the other two operations, the reprint XML is sent without first being
                // written to disk.
                servico.enviarImpressaoFormatoXML(1, true, xml);
            }
            catch (SoapException err)
            {
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // No transaction is open on this path, so an error only needs a message and no
                // rollback.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar transmitir o arquivo de Reimpressão. Verifique as consigurações de Rede e Proxy:\r\n{0}\t{1}", err.Message, err.InnerException);
                return retorno;
            }
            catch (System.Exception err)
            {
                // Sinaliza o Erro
                retorno.SituacaoProcessamento = SituacaoProcessamento.Erro;
                // Reprint failures never change the document status.
                retorno.Mensagem = String.Format("Ocorreu um erro ao tentar transmitir o arquivo de Reimpressão:\r\n{0}\t{1}", err.Message, err.InnerException);
                return retorno;
            }

            // Grava o Arquivo no Banco de Dados.
            NotaFiscalServico_ArquivoNFSe.GravarArquivoEnvio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, xml, (int)TipoArquivoNFSe.Impressao);

            // Sinaliza o Sucesso
            retorno.SituacaoProcessamento = SituacaoProcessamento.Sucesso;
            // The XML is stored as an Impressao file only after a successful send.
            retorno.Mensagem = "Solicitação de Reimpressão Enviada com Sucesso.";

            // Retorno
            return retorno;
        }
    }
}
