/*
 * Builds Apisul layout 1.00 XML files for a document's latest risk management request and records
 * Apisul's reply. GeraArquivoViagem and GeraArquivoCancelamento each find the request through
 * SequenciaDocumento. Each writes the XML to the out string and returns a new LoteExportacaoEdi
 * whose ChildLog, filled by Log, holds the problems found. Problems are logged rather than thrown,
 * so an empty ChildLog means nothing was found wrong. ConfirmarEnvioArquivo finds the same request
 * and stores the SMP number Apisul returned, marking it as sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using Enums = DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL.SolriRa
{
    /// <summary>
    /// The files of Apisul's layout 1.00 (objSMP, objCancel) for a document: the trip of the
    /// document's last risk management request, or the cancellation of its SMP. What keeps a file
    /// from being sent is logged in the lot's ChildLog.
    /// </summary>
    public partial class SolriRa
    {
        #region Apisul 1.00
        /// <summary>The trip file (objSMP) of the document for the client pCodigoCliente.</summary>
        public static Types.LoteExportacaoEdi GeraArquivoViagem(PelvivioConnection pConexao, int pVersao, out string pArquivo, GerenciadoraRisco pGerenciadoraRisco, Enums.TipoDocumento pTipoDocumento,
            int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia, int pCodigoCliente)
        {
            // The out string first gets a minimal objSMP holding only CD_CLIENTE and NU_DOCUMENTO,
            // because the early return after a failed lookup must still leave pArquivo assigned.
            Types.LoteExportacaoEdi lLote = new Types.LoteExportacaoEdi();
            XElement lViagem = new XElement("VIAGEM", new XElement("CD_CLIENTE", pCodigoCliente), new XElement("NU_DOCUMENTO", pNumeroSequencia));
            pArquivo = new XElement("objSMP", lViagem).ToString(SaveOptions.DisableFormatting);

            using (var lSolriRa = new SolriRa(pConexao))
            {
                GerenciamentoRisco lGerenciamentoRisco = new GerenciamentoRisco(pConexao);
                GerenciamentoRiscoSelectRetorno lGR;
                try
                {
                    // SequenciaDocumento throws when the document has no request, because
                    // max(sequencia) comes back null. The catch turns that, or a failure of the
                    // select, into a log entry with no complement and returns at once with the
                    // minimal file.
                    lGR = lGerenciamentoRisco.SelectGerenciamentoRisco(lSolriRa.SequenciaDocumento(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia));
                }
                catch (Exception e)
                {
                    Log(lLote, e.Message, null);
                    return lLote;
                }
                // A missing plate or driver CPF is logged with the request's sequence as its
                // complement, but the file is still built in full.
                if (string.IsNullOrEmpty(lGR.Veiculo))
                    Log(lLote, "Veículo não informado no gerenciamento de risco.", lGR.Sequencia.ToString());
                if (string.IsNullOrEmpty(lGR.MotoristaCpf))
                    Log(lLote, "Motorista não informado no gerenciamento de risco.", lGR.Sequencia.ToString());

                // Dates use yyyy-MM-ddTHH:mm:ss with a literal T, and an absent end date gives an
                // empty DT_FIM. Amounts use the invariant culture with two decimals, so 1234.5
                // becomes 1234.50 whatever the server's locale.
                lViagem.Add(new XElement("NU_CONTROLE", lGR.NumeroControleInterno),
                    new XElement("DT_INICIO", lGR.DataInicioViagem.ToString("yyyy-MM-ddTHH:mm:ss")),
                    new XElement("DT_FIM", lGR.DataFimViagem.HasValue ? lGR.DataFimViagem.Value.ToString("yyyy-MM-ddTHH:mm:ss") : ""),
                    new XElement("NU_PLACA", lGR.Veiculo),
                    new XElement("NU_PLACA_CARRETA1", lGR.Carreta1),
                    new XElement("NU_PLACA_CARRETA2", lGR.Carreta2),
                    new XElement("NU_PLACA_CARRETA3", lGR.Carreta3),
                    new XElement("NU_CPF_MOTORISTA", lGR.MotoristaCpf),
                    new XElement("NM_MOTORISTA", lGR.MotoristaNome),
                    new XElement("NU_CNPJ_EMBARCADOR", lGR.CnpjEmbarcador),
                    new XElement("NU_CNPJ_TRANSPORTADORA", lGR.CnpjTransportadora),
                    new XElement("NU_CNPJ_CPF_ORIGEM", lGR.OrigemViagem),
                    new XElement("CD_ROTA", lGR.CodigoExternoRota),
                    new XElement("VL_CARGA", lGR.ValorTotalMercadoria.ToString("0.00", CultureInfo.InvariantCulture)),
                    new XElement("DS_OBSERVACAO", lGR.Observacao));

                XElement lEntregas = new XElement("ENTREGAS");
                foreach (GerenciamentoRiscoSelectEntregasRetorno lEntrega in lGerenciamentoRisco.SelectGerenciamentoRiscoEntregas(lGR.Sequencia))
                {
                    XElement lNotas = new XElement("NOTAS");
                    // Each delivery's NOTAS lists the invoices of the products selected for that
                    // delivery's client CNPJ/CPF; a delivery with none keeps an empty NOTAS
                    // element.
                    foreach (GerenciamentoRiscoSelectProdutosRetorno lProduto in lGerenciamentoRisco.SelectGerenciamentoRiscoProdutos(lGR.Sequencia, -1, lEntrega.CnpjCpfCodigoCliente, true))
                        lNotas.Add(new XElement("NOTA", new XElement("NU_NOTA", lProduto.NumeroNotaFiscal), new XElement("NU_SERIE", lProduto.SerieNotaFiscal),
                            new XElement("VL_NOTA", lProduto.ValorProduto.ToString("0.00", CultureInfo.InvariantCulture))));
                    lEntregas.Add(new XElement("ENTREGA",
                        new XElement("NU_CNPJ_CPF", lEntrega.CnpjCpfCodigoCliente),
                        new XElement("DS_RAZAO_SOCIAL", lEntrega.RazaoSocialCliente),
                        new XElement("DS_ENDERECO", lEntrega.EnderecoEntrega),
                        new XElement("NM_CIDADE", lEntrega.CidadeEntrega),
                        new XElement("SG_UF", lEntrega.UfEntrega),
                        new XElement("DT_PREVISAO", lEntrega.DtPrevisaoInicio.HasValue ? lEntrega.DtPrevisaoInicio.Value.ToString("yyyy-MM-ddTHH:mm:ss") : ""),
                        new XElement("VL_CARGA", lEntrega.ValorTotalMercadoria.ToString("0.00", CultureInfo.InvariantCulture)),
                        lNotas));
                }
                lViagem.Add(lEntregas);
            }
            // Serialized again, so the out string replaces the minimal file with one holding the
            // request data and all deliveries.
            pArquivo = new XElement("objSMP", lViagem).ToString(SaveOptions.DisableFormatting);
            return lLote;
        }

        /// <summary>The cancellation file (objCancel) of the SMP Apisul gave the document's last request.</summary>
        public static Types.LoteExportacaoEdi GeraArquivoCancelamento(PelvivioConnection pConexao, int pVersao, out string pArquivo, GerenciadoraRisco pGerenciadoraRisco, Enums.TipoDocumento pTipoDocumento,
            int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia, int pCodigoCliente)
        {
            // lGR starts as an empty record so the cancellation file can still be written when the
            // lookup throws; its SMP number and year then come from that empty record.
            Types.LoteExportacaoEdi lLote = new Types.LoteExportacaoEdi();
            Types.GerenciamentoRisco lGR = new Types.GerenciamentoRisco();
            using (var lSolriRa = new SolriRa(pConexao))
            {
                try
                {
                    lGR = new GerenciamentoRisco(pConexao).Select(lSolriRa.SequenciaDocumento(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia));
                    // A request that Apisul never numbered is logged against the document number,
                    // yet the file is still written, with an empty NU_SMP.
                    if (string.IsNullOrEmpty(lGR.NumeroGerenciamentoRisco))
                        Log(lLote, "Viagem não foi enviada à gerenciadora de risco, não é possível cancelar.", pNumeroSequencia.ToString());
                }
                catch (Exception e)
                {
                    // Unlike the trip file, a failed lookup here does not return early; the code
                    // goes on to build the file.
                    Log(lLote, e.Message, null);
                }
            }
            pArquivo = new XElement("objCancel", new XElement("VIAGEM",
                new XElement("CD_CLIENTE", pCodigoCliente),
                new XElement("NU_SMP", lGR.NumeroGerenciamentoRisco),
                new XElement("NU_ANO_SMP", lGR.anoGerenciamentoRisco))).ToString(SaveOptions.DisableFormatting);
            return lLote;
        }

        /// <summary>Marks the document's last request as sent, with the number pNumeroSMP Apisul gave it.</summary>
        public static void ConfirmarEnvioArquivo(PelvivioConnection pConexao, Enums.TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia, string pNumeroSMP)
        {
            using (var lSolriRa = new SolriRa(pConexao))
            {
                long lSequenciaGR = lSolriRa.SequenciaDocumento(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia);
                // The request is marked Enviado with pNumeroSMP as its number and the year read
                // from the local clock at confirmation, not a year sent by Apisul.
                // SequenciaDocumento throws when the document has no request, and nothing is
                // caught here.
                GravarRetornoGerenciadoraRisco(pConexao, lSequenciaGR, pNumeroSMP, DateTime.Now.Year, SituacaoEnvioGR.Enviado);
            }
        }

        /// <summary>The vehicle of pPlaca with the place where it is licensed.</summary>
        public Types.Veiculo CarregaVeiculo(string pPlaca)
        {
            return new Veiculo(this.Conexao).Select(pPlaca);
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Appends one entry to the lot's ChildLog; pComplemento, which is null or a sequence or
        /// document number, names what the entry concerns.
        /// </summary>
        private static void Log(Types.LoteExportacaoEdi pLote, string pDescricao, string pComplemento)
        {
            pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = pDescricao, Complemento = pComplemento });
        }
        #endregion
    }
}
