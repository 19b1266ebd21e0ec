/*
 * Builds the AtlasConnect monitoring request (parametrosSM) from a trip risk record the caller has
 * already loaded. The goods list is added by a second lookup through BLL.GerenciamentoRisco keyed
 * on that record's Sequencia, using the connection stored at construction. Trailers, the auxiliary
 * driver, tracker-bait fields and a missing end date are filled with fixed placeholders. Numeric
 * codes are set only when their text parses.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect;
using DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect.Enum;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Helpers.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.Services.SolriRa.AtlasConnectXml
{
    public class SendSM
    {
        private PelvivioConnection conexao;
        public SendSM(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        public parametrosSM GerarSendSM(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            parametrosSM sm = new parametrosSM();

            if (pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                sm.prod_homolog = ProdHomologEnum.P.ToString();
            else
                sm.prod_homolog = ProdHomologEnum.H.ToString();

            // Each of the three external codes (profile, boarding procedure, route) is assigned
            // only if it parses as an int; otherwise that field keeps its initial value.
            if (int.TryParse(pGerenciamentoRisco.CodigoPerfil, out int codigoPerfilPGR))
                sm.cod_pgr = codigoPerfilPGR;
            if (int.TryParse(pGerenciamentoRisco.CodigoProcedimentoEmbarque, out int codigoTipoOperacao))
                sm.cod_operacao = codigoTipoOperacao;
            sm.num_interno = pGerenciamentoRisco.NumeroControleInterno;
            // num_docto is the origin document's sequence number as text.
            sm.num_docto = pGerenciamentoRisco.NumeroSequenciaDocumentoOrigem.ToString();
            if (int.TryParse(pGerenciamentoRisco.CodigoExternoRota, out int codigoRota))
                sm.cod_rota = codigoRota;
            sm.placa = pGerenciamentoRisco.Veiculo;
            // An empty trailer slot is sent as "NSA0000", so all three slots are always filled.
            sm.carreta_01 = !string.IsNullOrEmpty(pGerenciamentoRisco.Carreta1) ? pGerenciamentoRisco.Carreta1 : "NSA0000";
            sm.carreta_02 = !string.IsNullOrEmpty(pGerenciamentoRisco.Carreta2) ? pGerenciamentoRisco.Carreta2 : "NSA0000";
            sm.carreta_03 = !string.IsNullOrEmpty(pGerenciamentoRisco.Carreta3) ? pGerenciamentoRisco.Carreta3 : "NSA0000";
            sm.cpf_motorista = pGerenciamentoRisco.MotoristaCpf;
            sm.cpf_motorista_aux = "NSA00000000";
            // In the custom format, "/" and ":" are the current culture's date and time
            // separators, so the text depends on the thread culture. For example, 5 March 2024
            // 14:07 becomes "05/03/2024 14:07" under a culture that uses "/".
            sm.prev_inicio = pGerenciamentoRisco.DataInicioViagem.ToString("dd/MM/yyyy HH:mm");
            // Without an end date, the placeholder "01/01/1900" is sent with no time part, unlike
            // the start date.
            if (pGerenciamentoRisco.DataFimViagem.HasValue)
                sm.prev_fim = ((DateTime)pGerenciamentoRisco.DataFimViagem).ToString("dd/MM/yyyy HH:mm");
            else
                sm.prev_fim = "01/01/1900";
            sm.isca_numero = "NSA";
            sm.url_isca = "NSA";
            sm.usuario_url = "NSA";
            sm.senha_url = "NSA";

            List<MercadoriaSM> listaMercadorias = GerarListaMercadorias(pGerenciamentoRisco);
            // ListaMercadoriasSM is set only when at least one product exists, because
            // GerarListaMercadorias returns null, not an empty list, when there are none.
            if (listaMercadorias != null && listaMercadorias.Count() > 0)
                sm.ListaMercadoriasSM = listaMercadorias.ToArray();

            // cod_emb is always sent as 0.
            sm.cod_emb = 0;

            return sm;
        }

        /// <summary>
        /// Products are read by the record's Sequencia, with the remaining eight filter arguments
        /// passed as 0. The list is created lazily on the first row, so the method returns null
        /// when the query yields nothing and a list of at least one item otherwise.
        /// </summary>
        private List<MercadoriaSM> GerarListaMercadorias(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            List<MercadoriaSM> mercadorias = null;

            foreach (GerenciamentoRiscoSelectProdutosRetorno gerenciamentoRiscoProdutos in new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoProdutos(pGerenciamentoRisco.Sequencia, 0, 0, 0, 0, 0, 0, 0, 0))
            {
                if (mercadorias == null)
                    mercadorias = new List<MercadoriaSM>();

                MercadoriaSM mercadoriaSM = new MercadoriaSM();

                // Empty external product or currency codes become "0", and the value is formatted
                // by the ToXmlValue extension.
                mercadoriaSM.codigo = !string.IsNullOrEmpty(gerenciamentoRiscoProdutos.CodigoExternoProduto) ? gerenciamentoRiscoProdutos.CodigoExternoProduto : "0";
                mercadoriaSM.moeda = !string.IsNullOrEmpty(gerenciamentoRiscoProdutos.CodigoExternoMoeda) ? gerenciamentoRiscoProdutos.CodigoExternoMoeda : "0";
                mercadoriaSM.valor = gerenciamentoRiscoProdutos.ValorProduto.ToXmlValue();

                mercadorias.Add(mercadoriaSM);
            }

            return mercadorias;
        }
    }
}
