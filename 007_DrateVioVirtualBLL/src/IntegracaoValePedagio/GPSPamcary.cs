/*
 * Builds the request objects for a toll voucher at GPS Pamcary from the voucher row returned by
 * ValePedagio.SelectValePedagio. Every method that takes the six key values reads that row once
 * through Selecionar, which throws with the row's message when the read reports an error. The
 * operations on an existing trip go through Identificar, which also requires the administrator's
 * trip id to be filled and copies it into the request's Id. GerarRouter works on a voucher the
 * caller already loaded, and GerarConsultarTagPedagio reads nothing, so neither touches the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using Dados = DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary;
using DadosPEF = DrateVio.Virtual.Types.PEF.GPSPamcary;

namespace DrateVio.Virtual.BLL.IntegracaoValePedagio
{
    /// <summary>
    /// The requests of a toll voucher to GPS Pamcary (Services.IntegracaoValePedagio.GPSPamcary):
    /// the trip with its parties, route and vehicles, the operations on it by its id at Pamcary,
    /// the voucher's toll tag and its route.
    /// </summary>
    public class GPSPamcary : BaseBLL
    {
        #region Construtores
        /// <summary>
        /// BaseBLL keeps the connection, and Selecionar uses it for every read. The instance holds
        /// no other state.
        /// </summary>
        public GPSPamcary(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Viagem
        public Dados.InsertTrip GeraInclusaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            ValePedagioSelectRetorno lVale = this.Selecionar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            // The tractor comes first, then the trailers in order, skipping empty plates.
            // VeiculoQuantidade is taken from this list, so a tractor with one trailer gives 2.
            List<DadosPEF.ContratoFreteVeiculo> lVeiculos = new[] { lVale.Veiculo, lVale.Carreta1, lVale.Carreta2, lVale.Carreta3 }
                .Where(p => !string.IsNullOrEmpty(p)).Select(p => new DadosPEF.ContratoFreteVeiculo() { Placa = p }).ToList();
            // DocumentoIntegracao joins the six key parts with hyphens. For example, 1, 2, 3, 4,
            // 0, 150 gives "1-2-3-4-0-150", the same form PagBem's numeroCliente uses.
            return new Dados.InsertTrip()
            {
                DocumentoIntegracao = string.Format("{0}-{1}-{2}-{3}-{4}-{5}", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia),
                ContratanteDocumento = lVale.CnpjFilialContratante,
                MotoristaDocumento = lVale.Motorista,
                DataPartida = lVale.DtPartida,
                RotaId = lVale.IdRoteirizacaoAdministradora,
                VeiculoCategoria = lVale.VeiculoCategoria,
                VeiculoQuantidade = lVeiculos.Count,
                Veiculos = lVeiculos
            };
        }

        /// <summary>
        /// Cancelling carries only the trip id. Identificar throws when the voucher has no trip at
        /// Pamcary yet.
        /// </summary>
        public Dados.CancelTrip GeraCancelamentoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return Identificar(new Dados.CancelTrip(), pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        public Dados.FindTrip GeraConsultaViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return Identificar(new Dados.FindTrip(), pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }
        #endregion

        #region Pedágio
        /// <summary>
        /// The request gets the trip id from Identificar first. The status code pSituacaoPedagio is
        /// then set exactly as given.
        /// </summary>
        public Dados.UpdateTollStatus GeraAlteracaoSituacaoPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, int pSituacaoPedagio)
        {
            Dados.UpdateTollStatus lDados = Identificar(new Dados.UpdateTollStatus(), pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            lDados.PedagioStatusId = pSituacaoPedagio;
            return lDados;
        }

        /// <summary>
        /// Payment carries only the trip id, so it fails the same way as the other trip operations
        /// for a voucher that was never sent.
        /// </summary>
        public Dados.PayToll GeraPagarPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return Identificar(new Dados.PayToll(), pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        public Dados.FindTollStatus GeraConsultaPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return Identificar(new Dados.FindTollStatus(), pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        /// <summary>The voucher's route as Pamcary prices it: its ends, path and the vehicle's category.</summary>
        public DadosPEF.Router GerarRouter(ValePedagioSelectRetorno pValePedagio)
        {
            // Copies the voucher's route fields unchanged, with no database read.
            return new DadosPEF.Router()
            {
                RotaNome = pValePedagio.TrajetoDescricao,
                OrigemCidade = pValePedagio.CidadeOrigem,
                OrigemUf = pValePedagio.UfOrigem,
                DestinoCidade = pValePedagio.CidadeDestino,
                DestinoUf = pValePedagio.UfDestino,
                Caminho = pValePedagio.Caminho,
                VeiculoCategoria = pValePedagio.VeiculoCategoria
            };
        }
        #endregion

        #region Tag
        /// <summary>The voucher's card: the tag of its vehicle.</summary>
        public object GeraConsultaCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            ValePedagioSelectRetorno lVale = this.Selecionar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            // The holder is passed as null, so FavorecidoDocumento stays unset and the query uses
            // only the card number and the tractor's plate.
            return GerarConsultarTagPedagio(pGrupo, pEmpresa, lVale.NumeroCartao, lVale.Veiculo, null);
        }

        /// <summary>The voucher's card adhered to its vehicle and the vehicle's owner.</summary>
        public object GeraInclusaoAlteracaoCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            ValePedagioSelectRetorno lVale = this.Selecionar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            DadosPEF.FindTag lTag = GerarConsultarTagPedagio(pGrupo, pEmpresa, lVale.NumeroCartao, lVale.Veiculo, lVale.CnpjCpfCodigoProprietarioVeiculo);
            // The category is set after the tag is built because GerarConsultarTagPedagio never
            // fills it.
            lTag.VeiculoCategoria = lVale.VeiculoCategoria;
            return lTag;
        }

        /// <summary>A tag by its number, its vehicle's plate or its holder; only what is given is sent.</summary>
        public DadosPEF.FindTag GerarConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastro)
        {
            DadosPEF.FindTag lTag = new DadosPEF.FindTag();
            // A null or empty argument leaves its field at FindTag's default. For example, a plate
            // with no tag number gives a query by plate alone.
            if (!string.IsNullOrEmpty(pNumeroTag))
                lTag.TagNumero = pNumeroTag;
            if (!string.IsNullOrEmpty(pPlaca))
                lTag.TagPlaca = pPlaca;
            if (!string.IsNullOrEmpty(pCodigoCadastro))
                lTag.FavorecidoDocumento = pCodigoCadastro;
            return lTag;
        }
        #endregion

        #region Métodos privados
        private ValePedagioSelectRetorno Selecionar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // A row that reports Erro becomes an Exception carrying its Mensagem, so no request is
            // ever built from a failed read.
            ValePedagioSelectRetorno lVale = BLL.ValePedagio.SelectValePedagio(this.Conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            if (lVale.Erro)
                throw new Exception(lVale.Mensagem);
            return lVale;
        }

        /// <summary>The trip's id at Pamcary; a voucher whose trip Pamcary does not know yet cannot be acted on.</summary>
        private T Identificar<T>(T pDados, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) where T : Dados.ViagemPedagio
        {
            ValePedagioSelectRetorno lVale = this.Selecionar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            // A null or empty administrator trip id means the trip was never created at Pamcary.
            // The message names only the sequence.
            if (string.IsNullOrEmpty(lVale.IdViagemAdministradora))
                throw new Exception(string.Format("O Vale Pedágio {0} ainda não foi enviado à administradora.", pSequencia));
            // Sets Id on the object passed in and returns that same object, so the caller keeps
            // its concrete type, such as UpdateTollStatus, and can add its own fields.
            pDados.Id = lVale.IdViagemAdministradora;
            return pDados;
        }
        #endregion
    }
}
