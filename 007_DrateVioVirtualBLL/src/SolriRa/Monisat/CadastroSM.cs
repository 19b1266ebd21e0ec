/*
 * Maps a risk-management record the caller has already read, plus the configuration's login, onto
 * Monisat's trip object. No query runs. Most fields are copied as they are. The origin document's
 * sequence number becomes text, and the start date becomes dd/MM/yyyy HH:mm text.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monisat
{
    /// <summary>
    /// Monisat's trip, from the risk-management record that the caller has read (GerenciamentoRisco.SelectGerenciamentoRisco); the start goes as dd/MM/yyyy HH:mm.
    /// </summary>
    public class CadastroSM : BaseBLL
    {
        #region Construtores
        public CadastroSM(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.Monisat.CadastroSM GerarCadastroSM(Configuracao pConfiguracao, GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            Types.SolriRa.Monisat.CadastroSM lCadastro = new Types.SolriRa.Monisat.CadastroSM();
            lCadastro.usuario = pConfiguracao.LoginWS.Usuario;
            lCadastro.senha = pConfiguracao.LoginWS.Senha;
            lCadastro.numeroControle = pGerenciamentoRisco.NumeroControleInterno;
            // The numeric sequence is sent as text in the documento field.
            lCadastro.documento = pGerenciamentoRisco.NumeroSequenciaDocumentoOrigem.ToString();
            lCadastro.cnpjTransportadora = pGerenciamentoRisco.CnpjTransportadora;
            lCadastro.cnpjEmbarcador = pGerenciamentoRisco.CnpjEmbarcador;
            lCadastro.cpfMotorista = pGerenciamentoRisco.MotoristaCpf;
            // The tractor and the three trailer plates are copied as they are, including empty
            // ones.
            lCadastro.placa = pGerenciamentoRisco.Veiculo;
            lCadastro.carreta1 = pGerenciamentoRisco.Carreta1;
            lCadastro.carreta2 = pGerenciamentoRisco.Carreta2;
            lCadastro.carreta3 = pGerenciamentoRisco.Carreta3;
            // Uses a 24-hour clock and drops the seconds.
            lCadastro.dataInicio = pGerenciamentoRisco.DataInicioViagem.ToString("dd/MM/yyyy HH:mm");
            lCadastro.rota = pGerenciamentoRisco.CodigoExternoRota;
            lCadastro.operacao = pGerenciamentoRisco.CodigoExternoTipoOperacao;
            lCadastro.perfil = pGerenciamentoRisco.CodigoPerfil;
            // Origin and its state are sent as external codes, while the destination below is the
            // raw DestinoViagem value.
            lCadastro.origem = pGerenciamentoRisco.CodigoExternoOrigemViagem;
            lCadastro.ufOrigem = pGerenciamentoRisco.CodigoExternoUFOrigemViagem;
            lCadastro.destino = pGerenciamentoRisco.DestinoViagem;
            // Value and weight stay numeric here, unlike the dates, which become text.
            lCadastro.valorTotal = pGerenciamentoRisco.ValorTotalMercadoria;
            lCadastro.pesoTotal = pGerenciamentoRisco.PesoTotalMercadoria;
            lCadastro.observacao = pGerenciamentoRisco.Observacao;
            return lCadastro;
        }
        #endregion
    }
}
