/*
 * Turns one stored electronic-document batch into a GNRE submission. ProcessarLote loads the batch
 * and its single CT-e item, then loads the Conhecimento. It checks the GNRE parameters for the
 * collection state and for the group/company, gathers the linked invoices, and hands everything to
 * GnreRJ or GnrePE according to the state and the parameter version. Every failure along the way
 * is returned as a RetornoWSDrateVio rather than thrown. The static helpers work out a due date
 * from the group/company parameters, resolve the SEFAZ product code, and deserialize an XmlNode
 * into a typed object. SaveXml stores a request/response XML pair under the GNRE/SEFAZ folder
 * scheme.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Ixlanor;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Services.Gnre.RJ;
using DrateVio.Virtual.Services.Gnre.PE;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using DrateVio.Virtual.Util.Enums;

namespace DrateVio.Virtual.Services.Gnre
{
    public class Gnre : BaseObject
    {
        /// <summary>
        /// The connection shared by every BLL lookup in ProcessarLote and passed on to
        /// GnreRJ/GnrePE. The parameterless constructor leaves it null.
        /// </summary>
        private PelvivioConnection conexao;

        /// <summary>
        /// pGrupo and pEmpresa are accepted but not stored. Only the connection is kept, and
        /// ProcessarLote takes group and company as its own arguments.
        /// </summary>
        public Gnre(PelvivioConnection pConexao, Int32 pGrupo, Int32 pEmpresa)
        {
            this.conexao = pConexao;
        }

        public Gnre(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }
        public Gnre() { }

        /// <summary>
        /// Never throws: any failure, a failed check or an unsupported state alike, comes back as a
        /// RetornoWSDrateVio built from the exception.
        /// </summary>
        public RetornoWSDrateVio ProcessarLote(Int32 pGrupo, Int32 pEmpresa, String pUF, Int32 pTipoDocumento, Int64 pNumeroLote)
        {
            RetornoWSDrateVio lRetorno = new RetornoWSDrateVio();
            try
            {
                List<Conhecimento_NotaFiscal> lConhecimentoNotaFiscalItens = null;


                // Select hands back an object even when nothing matches. A NumeroLote of 0 is the
                // not-found signal checked below. The batch is disposed when the using block ends,
                // including on throw.
                using (DocumentoEletronicoLote lDocumentoEletronicoLote = new BLL.DocumentoEletronicoLote(this.conexao).Select(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote))
                {
                    if (lDocumentoEletronicoLote.NumeroLote == 0)
                        throw new Exception(String.Format("Lote de número {0} não encontrado.", pNumeroLote));

                    // A batch in the IMPRESSO state is rejected before its items are read.
                    if (lDocumentoEletronicoLote.Situacao == (Int32)Types.Enums.ValorStatusCampo.IMPRESSO)
                        throw new Exception(String.Format("O lote {0} não pode ser transmitido pois sua situação é \"Impresso\"", lDocumentoEletronicoLote.NumeroLote));


                    // Items are matched on the same five-part key as the batch.
                    List<DocumentoEletronicoLote_Documento> lItensLote = new BLL.DocumentoEletronicoLote_Documento(this.conexao).Select(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);

                    if (lItensLote.Count == 0)
                        throw new Exception(String.Format("O lote de número {0} não possui itens a serem processados.", pNumeroLote));

                    // Exactly one item is allowed: an empty batch fails just above, and a batch
                    // with two or more items fails here.
                    if (lItensLote.Count > 1)
                        throw new Exception(String.Format("O lote de número {0} possui mais de um item, o processamento de GNRE permite apenas um CTE por lote.", pNumeroLote));

                    DocumentoEletronicoLote_Documento lItemLote = lItensLote.FirstOrDefault();

                    // With the count fixed at one, this check only fires if the list holds a null
                    // entry.
                    if (lItemLote == null)
                        throw new Exception(String.Format("Houve um erro inesperado no processamento do lote, {0}, favor avisar o administrador do sistema.", pNumeroLote));


                    // Each nullable key field is read with .Value. A null filial, unit,
                    // differentiator, series or number throws InvalidOperationException, which the
                    // outer catch turns into the return value.
                    using (Conhecimento lConhecimento = new BLL.Conhecimento(this.conexao).Select(lItemLote.Grupo, lItemLote.Empresa, lItemLote.FilialDocumento.Value, lItemLote.UnidadeDocumento.Value, lItemLote.DiferenciadorNumeroDocumento.Value, lItemLote.SerieDocumento.Value, lItemLote.NumeroSequenciaDocumento.Value))
                    {
                        if (lConhecimento.Numero == 0)
                            throw new Exception(String.Format("Não foi possível localizar um conhecimento vinculado ao lote {0} com o número {1}.", pNumeroLote, lItemLote.NumeroSequenciaDocumento));

                        // The other-state ICMS must be strictly positive: zero or negative values
                        // stop the process.
                        if (lConhecimento.ValorICMSOutraUF <= 0)
                            throw new Exception(String.Format("O conhecimento {0} não possui Valor de ICMS de Outra UF a ser recolhido.", lConhecimento.Numero));

                        // Parameters are chosen by the CT-e's collection state and country, not by
                        // the issuing company. Every later check and the dispatch below use this
                        // UF.
                        Gnre_Parametrizacao lGnreParametrizacao = new BLL.Gnre_Parametrizacao(this.conexao).SelectByUF(lConhecimento.UfColeta, lConhecimento.PaisColeta);

                        if (lGnreParametrizacao == null)
                            throw new Exception("Não há parâmetro de emissão de GNRE para o estado " + lConhecimento.UfColeta + ".");

                        // A null, empty or whitespace-only creditor is rejected.
                        if (lGnreParametrizacao.CnpjCpfCodigoCredor == null || lGnreParametrizacao.CnpjCpfCodigoCredor.Trim() == "")
                            throw new Exception("Não há parâmetro de credor para emissão de GNRE no estado " + lConhecimento.UfColeta + ".");

                        //Pegar o Historico contábil e a conta contábil pelo Grupo/Empresa
                        Gnre_Parametrizacao_Grupo_Empresa lGnreParametrizacaoGrupoEmpresa = new BLL.Gnre_Parametrizacao_Grupo_Empresa(this.conexao).SelectByIdParametrizacaoGrupoEmpresa(lGnreParametrizacao.id, lConhecimento.Grupo, lConhecimento.Empresa, lConhecimento.Filial, lConhecimento.Unidade);

                        if (lGnreParametrizacaoGrupoEmpresa == null)
                            throw new Exception(String.Format("Não há parâmetro de emissão de GNRE para o Grupo: {0} e Empresa: {1} no estado: {2}", lConhecimento.Grupo, lConhecimento.Empresa, lConhecimento.UfColeta));

                        // Cost-center type 2 requires a vehicle on the CT-e, and that vehicle must
                        // have a CentroCusto. The vehicle is loaded only for this check and is not
                        // passed on.
                        if (lGnreParametrizacaoGrupoEmpresa.idtipocentrocusto == 2)
                        {
                            if (String.IsNullOrEmpty(lConhecimento.Veiculo))
                                throw new Exception(String.Format("O conhecimento Grupo/Empresa/Filial/Unidade/Diferenciador/Serie/Numero: {0}/{1}/{2}/{3}/{4}/{5}/{6} não possui veículo e a GNRE da Filial/UF: {7}/{8} está parametrizada para utilizar o Centro de Custo do veículo.", lConhecimento.Grupo, lConhecimento.Empresa, lConhecimento.Filial, lConhecimento.Unidade, lConhecimento.DiferenciadorNumero, lConhecimento.Serie, lConhecimento.Numero, lConhecimento.Filial, lConhecimento.UfColeta));

                            Veiculo lVeiculo = new BLL.Veiculo(this.conexao).Select(lConhecimento.Veiculo);

                            if (lVeiculo == null || !lVeiculo.CentroCusto.HasValue)
                                throw new Exception("O Veículo " + lConhecimento.Veiculo + " não possui centro de custo definido.");
                        }

                        // Both the accounting history and the account (Reduzido) must be set, or
                        // processing stops before any invoice is read.
                        if (lGnreParametrizacaoGrupoEmpresa.CodigoHistorico == null)
                            throw new Exception(String.Format("Não há parâmetro de Histórico contábil definido para a emissão de GNRE para o Grupo: {0} e Empresa: {1} no Estado: {2}.", lConhecimento.Grupo, lConhecimento.Empresa, lConhecimento.UfColeta));

                        if (lGnreParametrizacaoGrupoEmpresa.Reduzido == null)
                            throw new Exception(String.Format("Não há parâmetro de Conta Contábil definido para a emissão de GNRE para o Grupo: {0} e Empresa: {1} no Estado: {2}.", lConhecimento.Grupo, lConhecimento.Empresa, lConhecimento.UfColeta));


                        using (BLL.Conhecimento_NotaFiscal lBllConhecimentoNotaFiscal = new BLL.Conhecimento_NotaFiscal(this.conexao))
                        {
                            // Invoices are loaded for every state, but only the GnrePE path
                            // receives them.
                            lConhecimentoNotaFiscalItens = lBllConhecimentoNotaFiscal.SelectByConhecimento(lConhecimento.Grupo, lConhecimento.Empresa, lConhecimento.Filial, lConhecimento.Unidade, lConhecimento.DiferenciadorNumero, lConhecimento.Serie, lConhecimento.Numero);

                            // Dispatch example: RJ with Versao_Gnre 1 goes to GnreRJ, while RJ
                            // with version 2 goes to GnrePE, as do all listed states. ES and SP
                            // are not listed and reach the default case.
                            switch (lConhecimento.UfColeta)
                            {
                                case "RJ":
                                    if (lGnreParametrizacao.Versao_Gnre == 1)
                                    {
                                        lRetorno = new GnreRJ(this.conexao).ProcessarLote(lDocumentoEletronicoLote, lItemLote, lConhecimento, lGnreParametrizacao, lGnreParametrizacaoGrupoEmpresa);
                                    }
                                    else
                                    {
                                        lRetorno = new GnrePE(this.conexao).ProcessarLote(lDocumentoEletronicoLote, lItemLote, lConhecimento, lGnreParametrizacao, lGnreParametrizacaoGrupoEmpresa, lConhecimentoNotaFiscalItens);
                                    }
                                    break;
                                case "PA":
                                case "TO":
                                case "RO":
                                case "RR":
                                case "AC":
                                case "GO":
                                case "DF":
                                case "MG":
                                case "PE":
                                case "BA":
                                case "MA":
                                case "PI":
                                case "CE":
                                case "RN":
                                case "PB":
                                case "AL":
                                case "SE":
                                case "PR":
                                case "SC":
                                case "RS":
                                case "MT":
                                case "MS":
                                case "AM":
                                case "AP":
                                    lRetorno = new GnrePE(this.conexao).ProcessarLote(lDocumentoEletronicoLote, lItemLote, lConhecimento, lGnreParametrizacao, lGnreParametrizacaoGrupoEmpresa, lConhecimentoNotaFiscalItens);
                                    break;
                                default:
                                    // The NotImplementedException is caught below like any other
                                    // failure, so callers get an error return, not an exception.
                                    throw new NotImplementedException("Método \"ProcessarGnre\" não homologado para a UF " + lConhecimento.UfColeta);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The using blocks have already disposed the batch and the CT-e by the time this
                // runs. Any exception, whether a validation message or an unexpected error,
                // becomes the result.
                lRetorno = new RetornoWSDrateVio(ex);
            }

            return lRetorno;
        }



        public void RegistraTentativaTransmissao(Int32 pGrupo, Int32 pEmpresa, String pUF, Int32 pTipoDocumento, Int64 pNumeroLote)
        {
        }

        /// <summary>
        /// Calcula o Vencimento da Gnre de acordo com o tipo de vencimento parametrizado.
        /// 1- Data atual + N dias parametrizado.
        /// 2- Dia fixo parametrizado, do próximo mês.
        /// </summary>
        /// <param name="gnre_Parametrizacao_Grupo_Empresa">Parametro GNRE para calcular o vencimento</param>
        /// <returns></returns>
        internal static DateTime CalculaVencimentoGnre(Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            // Starts from the local current time, which is returned as-is when the value is null
            // or the type is neither 2 nor 3.
            DateTime dtRetorno = DateTime.Now;
            if (gnre_Parametrizacao_Grupo_Empresa.ValorTipoVencimentognre != null)
            {
                if (gnre_Parametrizacao_Grupo_Empresa.iDTipoVencimentognre == 2)
                {
                    // Type 2 adds N days and keeps the current time of day. For example, now plus
                    // 5 days.
                    dtRetorno = DateTime.Now.AddDays(gnre_Parametrizacao_Grupo_Empresa.ValorTipoVencimentognre.Value);
                }
            }
            if (gnre_Parametrizacao_Grupo_Empresa.ValorTipoVencimentognre != null)
            {
                if (gnre_Parametrizacao_Grupo_Empresa.iDTipoVencimentognre == 3)
                {
                    // Type 3 uses day N of next month, capped at that month's length, at midnight.
                    // On 30 January with N=31, a non-leap February gives 28 February. N of 0 or
                    // less makes the DateTime constructor throw.
                    DateTime dtAux = DateTime.Now.AddMonths(1);
                    Int32 lDia = Math.Min(gnre_Parametrizacao_Grupo_Empresa.ValorTipoVencimentognre.Value, DateTime.DaysInMonth(dtAux.Year, dtAux.Month));
                    dtRetorno = new DateTime(dtAux.Year, dtAux.Month, lDia);
                }
            }
            return dtRetorno;
        }
        public static Int64? GetCodigoProdutoSefaz(PelvivioConnection conexao, Gnre_Parametrizacao gnre_Parametrizacao, Conhecimento conhecimento)
        {
            // Returns null when neither the default code nor an NCM-specific code is filled.
            Int64? result = null;
            if (gnre_Parametrizacao.CodigoProdutoPadrao != null && gnre_Parametrizacao.CodigoProdutoPadrao.Trim() != "")
            {
                // Int64.Parse throws FormatException on a non-numeric code. Nothing here catches
                // it, so the exception reaches the caller.
                result = Int64.Parse(gnre_Parametrizacao.CodigoProdutoPadrao);
            }

            // Only the first NCM match is used. When it has a non-blank code, that code replaces
            // the default. For example, a default of 10 and an NCM code of 25 give 25.
            Gnre_Parametrizacao_NCM gnre_Parametrizacao_NCM = new BLL.Gnre_Parametrizacao_NCM(conexao).SelectByConhecimento(gnre_Parametrizacao.id, conhecimento.Grupo, conhecimento.Empresa, conhecimento.Filial, conhecimento.Unidade, conhecimento.DiferenciadorNumero, conhecimento.Serie, conhecimento.Numero).FirstOrDefault();
            if (gnre_Parametrizacao_NCM != null && gnre_Parametrizacao_NCM.CodigoProdutoSEFAZ != null && gnre_Parametrizacao_NCM.CodigoProdutoSEFAZ.Trim() != "")
            {
                result = Int64.Parse(gnre_Parametrizacao_NCM.CodigoProdutoSEFAZ);
            }

            return result;
        }

        public static T ConvertNode<T>(XmlNode node) where T : class
        {
            MemoryStream stm = new MemoryStream();

            // StreamWriter encodes as UTF-8. Flush is needed so the bytes are in the stream before
            // it is rewound and read.
            StreamWriter stw = new StreamWriter(stm);
            stw.Write(node.OuterXml);
            stw.Flush();

            // Rewinding is needed: after the write the position sits at the end, and the
            // serializer would see no data.
            stm.Position = 0;

            System.Xml.Serialization.XmlSerializer ser =
                new System.Xml.Serialization.XmlSerializer(typeof(T));
            // XmlSerializer throws InvalidOperationException when the node's root element does not
            // match T.
            T result = (ser.Deserialize(stm) as T);
            return result;
        }

        private void SaveXml(string pNomeServico, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            // The service name and partner name are fixed to GNRE and SEFAZ. Only the partner
            // service name and the file-name complement vary, and the helper is disposed once the
            // pair is written.
            using (FileSystemHelper f = new FileSystemHelper()
            {
                DirectoryStyle = DirectoryStyle.Default,
                ServiceName = "GNRE",
                PartnerName = "SEFAZ",
                PartnerServiceName = pNomeServico
            })
                f.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
        }


    }
}
