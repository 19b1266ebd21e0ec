/*
 * Builds the trip requests for the risk manager's web service: opening a trip, cancelling it and
 * asking its status. Opening carries the origin, the final destination, the load value and a
 * product. It also reads the origin's register entry. The status request reads the stored
 * risk-management request only to get the trip number the manager gave it; cancellation takes that
 * number directly as text. All three carry the client's code and password. The user is sent as a
 * number for opening and status, and as text for cancellation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monytor
{
    /// <summary>
    /// The trip requests of Monytor's web service: the trip with its deliveries (OpenEntregas), its
    /// cancellation (CancelaSME) and its status (GetStatusSM), the trip named by the number Monytor
    /// gave it (gerenciamentorisco.numerogerenciamentorisco).
    /// </summary>
    public class Viagem : BaseBLL
    {
        #region Construtores
        public Viagem(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// The trip from the origin's party (OrigemViagem) to the last delivery's client, with the
        /// value of all goods and the manager's code of the first product.
        /// </summary>
        public Types.SolriRa.Monytor.OpenEntregas GerarOpenEntregas(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco, List<GerenciamentoRiscoSelectProdutosRetorno> pProdutos, List<GerenciamentoRiscoSelectEntregasRetorno> pEntregas)
        {
            Types.SolriRa.Monytor.OpenEntregas lOpenEntregas = new Types.SolriRa.Monytor.OpenEntregas();
            // This operation takes the client's code as text, unlike the other requests in this
            // file.
            lOpenEntregas.empresa = pConfiguracao.LoginWS.CodigoCliente.ToString();
            lOpenEntregas.usuario = Usuario(pConfiguracao);
            lOpenEntregas.senha = pConfiguracao.LoginWS.Senha;
            lOpenEntregas.veiculo = pGerenciamentoRisco.Veiculo;
            lOpenEntregas.carreta = pGerenciamentoRisco.Carreta1;
            lOpenEntregas.motorista = pGerenciamentoRisco.MotoristaCpf;
            // Dates go as day/month/year with hour and minute. A trip without an end date sends
            // null.
            lOpenEntregas.dataInicio = pGerenciamentoRisco.DataInicioViagem.ToString("dd/MM/yyyy HH:mm");
            lOpenEntregas.dataTermino = pGerenciamentoRisco.DataFimViagem.HasValue ? pGerenciamentoRisco.DataFimViagem.Value.ToString("dd/MM/yyyy HH:mm") : null;

            // The origin's street, district and CEP come from its register entry. State and city
            // come from the request itself, so they are set even when the entry is missing.
            Types.Cadastro lOrigem = new Cadastro(this.Conexao).Select(pGerenciamentoRisco.OrigemViagem);
            lOpenEntregas.ufOrigem = pGerenciamentoRisco.UfOrigem;
            lOpenEntregas.cidadeOrigem = pGerenciamentoRisco.CidadeOrigem;
            if (lOrigem.HasRow)
            {
                lOpenEntregas.logradouroOrigem = lOrigem.Endereco;
                lOpenEntregas.complementoOrigem = lOrigem.Complemento;
                lOpenEntregas.bairroOrigem = lOrigem.Bairro;
                // Pads the CEP with leading zeros to eight digits, e.g. 1310100 becomes
                // "01310100".
                lOpenEntregas.cepOrigem = lOrigem.Cep != null ? lOrigem.Cep.ToString().PadLeft(8, '0') : null;
            }

            // Only the last delivery names the destination. With no deliveries, every destination
            // field stays unset.
            GerenciamentoRiscoSelectEntregasRetorno lDestino = pEntregas.LastOrDefault();
            if (lDestino != null)
            {
                lOpenEntregas.cnpjCpfCliente = lDestino.CnpjCpfCodigoCliente;
                lOpenEntregas.ufDestino = lDestino.UfEntrega;
                lOpenEntregas.cidadeDestino = lDestino.CidadeEntrega;
                lOpenEntregas.logradouroDestino = lDestino.EnderecoEntrega;
                int lNumero;
                // The street number is stored as text. Only a whole number is sent, so anything
                // else leaves numeroDestino at its default.
                if (int.TryParse(lDestino.NumeroEnderecoEntrega, out lNumero))
                    lOpenEntregas.numeroDestino = lNumero;
                lOpenEntregas.complementoDestino = lDestino.ComplementoEnderecoEntrega;
                lOpenEntregas.bairroDestino = lDestino.BairroEnderecoEntrega;
                lOpenEntregas.cepDestino = lDestino.CepEnderecoEntrega;
            }

            // The value is written with a dot and two decimals whatever the server's culture, e.g.
            // 1234.5 gives "1234.50".
            lOpenEntregas.valorCarga = pGerenciamentoRisco.ValorTotalMercadoria.ToString("0.00", CultureInfo.InvariantCulture);
            lOpenEntregas.observacao = pGerenciamentoRisco.Observacao;
            lOpenEntregas.cnpjEmbarcador = pGerenciamentoRisco.CnpjEmbarcador;
            // Only the first product's manager code is sent. A request with no products gives
            // null.
            lOpenEntregas.produto = pProdutos.Select(p => p.CodigoExternoProduto).FirstOrDefault();
            return lOpenEntregas;
        }

        public Types.SolriRa.Monytor.CancelaSME GerarCancelaSME(Configuracao pConfiguracao, string pNumeroGerenciamentoRisco)
        {
            // The trip number is stored as text. Convert.ToInt64 turns null into 0 and throws
            // FormatException on anything that is not a whole number.
            return new Types.SolriRa.Monytor.CancelaSME { Empresa = pConfiguracao.LoginWS.CodigoCliente, Usuario = pConfiguracao.LoginWS.Usuario, Senha = pConfiguracao.LoginWS.Senha, IDViagem = Convert.ToInt64(pNumeroGerenciamentoRisco) };
        }

        /// <summary>The status request of the trip that Monytor numbered for the request pSequenciaGR.</summary>
        public Types.SolriRa.Monytor.GetStatusSM GerarGetStatusSM(Configuracao pConfiguracao, long pSequenciaGR)
        {
            // The stored request is read by its sequence only to reach the trip number the manager
            // returned for it.
            Types.GerenciamentoRisco lGerenciamentoRisco = new GerenciamentoRisco(this.Conexao).Select(pSequenciaGR);
            return new Types.SolriRa.Monytor.GetStatusSM { Empresa = pConfiguracao.LoginWS.CodigoCliente, Usuario = Usuario(pConfiguracao), Senha = pConfiguracao.LoginWS.Senha, IDViagem = Convert.ToInt64(lGerenciamentoRisco.NumeroGerenciamentoRisco) };
        }
        #endregion

        #region Métodos Privados
        /// <summary>The user of the configuration as the number Monytor's trip operations take.</summary>
        private static int Usuario(Configuracao pConfiguracao)
        {
            int lUsuario;
            // A user that is not a whole number leaves 0, and that 0 is what gets sent.
            int.TryParse(pConfiguracao.LoginWS.Usuario, out lUsuario);
            return lUsuario;
        }
        #endregion
    }
}
