/*
 * Imports return files from the G2KA integrator and applies them to service invoices.
 * BuscarRetornoDiretorio scans the configured return directory, first for emission files and then
 * for cancellation files, and sends each one to ProcessarRetorno. That method opens a transaction
 * on the shared connection, imports the XML, dispatches to the emission or cancellation handler,
 * finishes the file import and then commits. A failing step rolls back and is reported in the
 * result's message rather than thrown. The configuration loaded in the constructor supplies every
 * directory used.
 */
using System;
using System.Collections.Generic;
using System.Web;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types.Enums;
using System.IO;
using DrateVio.Virtual.BLL.NFSe;
using DrateVio.Virtual.BLL.PelvivioEdi;
using DrateVio.Virtual.Types.NFSe;
using Enums = DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.Services.NFSe
{
    public class G2KA_Retorno
    {
        /// <summary>
        /// Shared connection that carries each file's transaction; the handlers pass this same
        /// connection to every business object they create.
        /// </summary>
        PelvivioConnection conexao;
        /// <summary>
        /// Loaded once in the constructor for the G2KA integrator; read for the return directory
        /// and for the processed-file directories of both operations.
        /// </summary>
        Configuracao configuracao;

        /// <summary>
        /// Carregar runs here, before any other method, because every directory used later is read
        /// from the loaded configuration.
        /// </summary>
        public G2KA_Retorno(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
            configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, Types.NFSe.Enums.Integradora.G2KA, false);
        }

        /// <summary>
        /// Handles one file and returns its own result; SituacaoProcessamento is set to Sucesso
        /// only on the commit path, and failure paths set only Mensagem.
        /// </summary>
        private RetornoNFSe ProcessarRetorno(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, string pCaminhoArquivo, OperacaoArquivoXML pOperacaoArquivo)
        {
            RetornoNFSe retorno = new RetornoNFSe();
            string nomeArquivo = Path.GetFileName(pCaminhoArquivo);
            if (File.Exists(pCaminhoArquivo))
            {
                // The transaction opens only when the file exists; each catch below rolls it back
                // before returning.
                conexao.BeginTransaction();
                long sequenciaXML;
                ImportarXML importarXML = new ImportarXML(conexao);
                importarXML.Grupo = pGrupo;
                importarXML.Empresa = pEmpresa;
                importarXML.Filial = pFilial;
                importarXML.Operacao = pOperacaoArquivo;
                importarXML.TipoDocumento = Enums.TipoDocumento.NFSeAutorizacao;
                importarXML.VersaoLayout = "1.00";
                importarXML.ArquivoOrigem = new FileInfo(pCaminhoArquivo);
                // The processed directory follows the operation. Any value other than RetornoNFSe
                // gets the cancellation directory here; a value that is also not
                // RetornoCancelamento is then rejected by the switch's default case and rolled
                // back.
                if (pOperacaoArquivo == OperacaoArquivoXML.RetornoNFSe)
                {
                    importarXML.DiretorioProcessados = new DirectoryInfo(configuracao.DiretorioExportacao.RetornoEmissao);
                }
                else
                {
                    importarXML.DiretorioProcessados = new DirectoryInfo(configuracao.DiretorioExportacao.RetornoCancelamento);
                }

                try
                {
                    // The returned sequence identifies the imported XML, and the handlers use it
                    // to read that data back.
                    sequenciaXML = importarXML.Importar();
                }
                catch (Exception erro)
                {
                    conexao.RollbackTransaction();
                    // The inner exception is appended after a tab, so nested causes show up in the
                    // returned message.
                    retorno.Mensagem = string.Format("Ocorreu um erro ao tentar importar o arquivo {0}:\r\n{1}\t{2}", nomeArquivo, erro.Message, erro.InnerException);
                    return retorno;
                }
                try
                {
                    switch (pOperacaoArquivo)
                    {
                        case OperacaoArquivoXML.RetornoNFSe:
                            retorno = ProcessarRetornoEmissao(new FileInfo(pCaminhoArquivo), pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario, sequenciaXML);
                            break;
                        case OperacaoArquivoXML.RetornoCancelamento:
                            retorno = ProcessarRetornoCancelamento(new FileInfo(pCaminhoArquivo), pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario, sequenciaXML);
                            break;
                        default:
                            throw new NotImplementedException("Operação Não homologada");
                    }
                }
                catch (Exception erro)
                {
                    conexao.RollbackTransaction();
                    retorno.Mensagem = string.Format("Ocorreu um erro ao tentar processar o arquivo {0}:\r\n{1}\t{2}", nomeArquivo, erro.Message, erro.InnerException);
                    return retorno;
                }
                try
                {
                    // Runs inside the same transaction and only after the handler succeeded, so a
                    // failure here also rolls back the handler's database changes.
                    importarXML.ExcluirOuMoverArquivoImportado(false);
                }
                catch (Exception erro)
                {
                    conexao.RollbackTransaction();
                    retorno.Mensagem = string.Format("Ocorreu um erro ao tentar finalizar a importação do arquivo {0}:\r\n{1}\t{2}", nomeArquivo, erro.Message, erro.InnerException);
                    return retorno;
                }
                // Reached only if import, processing and finishing all succeeded.
                conexao.CommitTransaction();
                retorno.SituacaoProcessamento = Types.NFSe.Enums.SituacaoProcessamento.Sucesso;
            }
            else
            {
                // A missing file opens no transaction; the result carries only this message.
                retorno.Mensagem = string.Format("O arquivo {0} não foi encontrado.", nomeArquivo);
            }
            return retorno;
        }

        /// <summary>
        /// Emission handler. SituacaoProcessamento is always Sucesso here, meaning the file was
        /// handled; whether the invoice was accepted is reported in SituacaoNFSe.
        /// </summary>
        private RetornoNFSe ProcessarRetornoEmissao(FileInfo pArquivo, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, long pSequenciaXML)
        {
            G2KA g2ka = new G2KA(conexao);
            RetornoNFSe retornoProcessamento = new RetornoNFSe();
            RetornoProcessamentoNFSe retorno = g2ka.ProcessarRetornoEmissao(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario, pSequenciaXML);
            // A status of Processamento is treated the same as Rejeicao: the result is marked Erro
            // and the invoice is cancelled locally, with the integrator's reason passed as the
            // motive.
            if (retorno.CodigoStatus == Types.NFSe.Enums.CodigoStatusG2KA.Rejeicao || retorno.CodigoStatus == Types.NFSe.Enums.CodigoStatusG2KA.Processamento)
            {
                retornoProcessamento.SituacaoNFSe = Types.NFSe.Enums.SituacaoArquivo.Erro;
                using (DrateVio.Virtual.BLL.NotaFiscalServico nfs = new DrateVio.Virtual.BLL.NotaFiscalServico(conexao))
                {
                    nfs.Cancelar(retorno.Grupo, retorno.Empresa, retorno.Filial, retorno.Unidade, retorno.DiferenciadorNumero, retorno.Serie,
                        retorno.NumeroSequencia, 1, retorno.MotivoRetorno);
                }
            }
            else
            {
                retornoProcessamento.SituacaoNFSe = Types.NFSe.Enums.SituacaoArquivo.IntegradoraRetornouSucesso;
                // Any other status counts as authorization of the invoice identified by the
                // returned keys.
                SituacaoNFSe.Autorizado(conexao, retorno.Grupo, retorno.Empresa, retorno.Filial, retorno.Unidade,
                    retorno.DiferenciadorNumero, retorno.Serie, retorno.NumeroSequencia);
            }
            // The return file is recorded in both branches, here with 1 as the last argument; the
            // cancellation handler passes 3.
            NotaFiscalServico_ArquivoNFSe.GravarArquivoRetorno(conexao, retorno.Grupo, retorno.Empresa, retorno.Filial, retorno.Unidade,
                retorno.DiferenciadorNumero, retorno.Serie, retorno.NumeroSequencia, pArquivo, 1);
            // Identifiers come from the integrator's response, not from the grouping parameters
            // passed in.
            retornoProcessamento.Grupo = retorno.Grupo;
            retornoProcessamento.Empresa = retorno.Empresa;
            retornoProcessamento.Filial = retorno.Filial;
            retornoProcessamento.Unidade = retorno.Unidade;
            retornoProcessamento.DiferenciadorNumero = retorno.DiferenciadorNumero;
            retornoProcessamento.Serie = retorno.Serie;
            retornoProcessamento.NumeroSequencia = retorno.NumeroSequencia;
            retornoProcessamento.Mensagem = retorno.MotivoRetorno;
            // Only the emission result carries the NFSe access key and RPS key.
            retornoProcessamento.ChaveAcessoNFSe = retorno.ChaveNFSe;
            retornoProcessamento.ChaveRPS = retorno.ChaveRPS;
            retornoProcessamento.SituacaoProcessamento = Types.NFSe.Enums.SituacaoProcessamento.Sucesso;
            return retornoProcessamento;
        }

        /// <summary>
        /// Cancellation handler. A status of RejeicaoCancelamento or RPS2Processamento sets
        /// SituacaoNFSe to IntegradoraRetornouSucesso and leaves the invoice uncancelled. Any other
        /// status marks the invoice cancelled and leaves SituacaoNFSe at its default.
        /// </summary>
        private RetornoNFSe ProcessarRetornoCancelamento(FileInfo pArquivo, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, long pSequenciaXML)
        {
            G2KA g2ka = new G2KA(conexao);
            RetornoNFSe retornoProcessamento = new RetornoNFSe();
            RetornoProcessamentoNFSe retorno = g2ka.ProcessarRetornoCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario, pSequenciaXML);
            if (retorno.CodigoStatus == Types.NFSe.Enums.CodigoStatusG2KA.RejeicaoCancelamento || retorno.CodigoStatus == Types.NFSe.Enums.CodigoStatusG2KA.RPS2Processamento)
            {
                retornoProcessamento.SituacaoNFSe = Types.NFSe.Enums.SituacaoArquivo.IntegradoraRetornouSucesso;
            }
            else
            {
                SituacaoNFSe.Cancelada(conexao, retorno.Grupo, retorno.Empresa, retorno.Filial, retorno.Unidade,
                retorno.DiferenciadorNumero, retorno.Serie, retorno.NumeroSequencia);
            }
            // Recorded whichever branch ran, with 3 as the last argument.
            NotaFiscalServico_ArquivoNFSe.GravarArquivoRetorno(conexao, retorno.Grupo, retorno.Empresa, retorno.Filial, retorno.Unidade,
                retorno.DiferenciadorNumero, retorno.Serie, retorno.NumeroSequencia, pArquivo, 3);
            retornoProcessamento.Grupo = retorno.Grupo;
            retornoProcessamento.Empresa = retorno.Empresa;
            retornoProcessamento.Filial = retorno.Filial;
            retornoProcessamento.Unidade = retorno.Unidade;
            retornoProcessamento.DiferenciadorNumero = retorno.DiferenciadorNumero;
            retornoProcessamento.Serie = retorno.Serie;
            retornoProcessamento.NumeroSequencia = retorno.NumeroSequencia;
            // No access keys are copied here, unlike in the emission handler.
            retornoProcessamento.Mensagem = retorno.MotivoRetorno;
            retornoProcessamento.SituacaoProcessamento = Types.NFSe.Enums.SituacaoProcessamento.Sucesso;
            return retornoProcessamento;
        }

        /// <summary>
        /// Emission files (retsai_*.xml) are all processed before cancellation files
        /// (retcan_*.xml), with one result per file. For example, two retsai files and one retcan
        /// file give three results in that order. ProcessarRetorno reports its own failures in its
        /// result, so one bad file does not stop the loop.
        /// </summary>
        public List<RetornoNFSe> BuscarRetornoDiretorio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
        {
            List<RetornoNFSe> retorno = new List<RetornoNFSe>();
            try
            {
                DirectoryInfo diretorio = new DirectoryInfo(configuracao.DiretorioRetornoG2KA);
                foreach (var arquivo in diretorio.GetFiles("retsai_*.xml"))
                {
                    retorno.Add(ProcessarRetorno(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario, arquivo.FullName, OperacaoArquivoXML.RetornoNFSe));
                }
                foreach (var arquivo in diretorio.GetFiles("retcan_*.xml"))
                {
                    retorno.Add(ProcessarRetorno(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario, arquivo.FullName, OperacaoArquivoXML.RetornoCancelamento));
                }
            }
            catch (Exception erro)
            {
                // Errors outside the per-file handling, such as an unreadable directory, add one
                // Erro entry; results already collected are kept.
                retorno.Add(new RetornoNFSe(erro.Message + "\t" + erro.InnerException, Types.NFSe.Enums.SituacaoProcessamento.Erro));
            }
            return retorno;
        }
    }
}
