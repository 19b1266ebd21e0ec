/*
 * The whole of an electronic freight payment (PEF) as handed to the administrators' integrations:
 * the parties as registrations, the vehicle and trailer plates, expected dates, totals,
 * installments, documents and payment details. It holds data only and checks nothing; the lists
 * and party objects start null until set.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class PEF
	{
		/// <summary>
		/// Stored as int; RetornoWSAdministradora keeps the same number in AdministradoraPEF, cast
		/// from Enums.Adiministradora.
		/// </summary>
		public int Administradora { get; set; }
		public bool Agregado { get; set; }
		public int BloquearNaoEquiparado { get; set; }
		/// <summary>
		/// A byte, not bool, so it can carry more than two values.
		/// </summary>
		public byte CargaDestinacaoComercial { get; set; }
		public string CepRetorno { get; set; }
		public string CnpjFilialMatriz { get; set; }
		public DrateVio.Virtual.Types.Cadastro Contratado { get; set; }
		public DrateVio.Virtual.Types.Cadastro Contratante { get; set; }
		public DrateVio.Virtual.Types.Cadastro Destinatario { get; set; }
		public List<DrateVio.Virtual.Types.PEF.Documento> Documentos { get; set; }
		public DateTime? DtPrevisaoChegada { get; set; }
		public DateTime? DtPrevisaoSaida { get; set; }
		/// <summary>
		/// Nullable, so a PEF without a CIOT due date holds null.
		/// </summary>
		public DateTime? DtVencimentoCiot { get; set; }
		public int EfreteEmissaoGratuita { get; set; }
		public int Empresa { get; set; }
		public int EnviarComposicaoAdministradora { get; set; }
		public int Filial { get; set; }
		public int FreteRetorno { get; set; }
		public int Grupo { get; set; }
		/// <summary>
		/// The trip's id at the administrator, as text;
		/// RetornoWSAdministradora.IdViagemAdministradora carries the same value back.
		/// </summary>
		public string IDViagemAdministradora { get; set; }
		public int Integracao { get; set; }
		public int Ixlanor { get; set; }
		public DrateVio.Virtual.Types.Cadastro Motorista { get; set; }
		/// <summary>
		/// Two CIOT numbers are kept: this one and the administrator's own below, mirroring the
		/// pair in RetornoWSAdministradora.
		/// </summary>
		public string NumeroCIOT { get; set; }
		public string NumeroCIOTAdministradoraPef { get; set; }
		public List<DrateVio.Virtual.Types.PEF.Parcela> Parcelas { get; set; }
		public decimal PesoTotalCarga { get; set; }
		/// <summary>
		/// Up to three trailers; each plate pairs with ProprietarioCarreta1 to 3 further down.
		/// </summary>
		public string PlacaCarreta1 { get; set; }
		public string PlacaCarreta2 { get; set; }
		public string PlacaCarreta3 { get; set; }
		public string PlacaVeiculo { get; set; }
		public DrateVio.Virtual.Types.Cadastro ProprietarioVeiculo { get; set; }
		public int QtdTransacaoTarifaSaque { get; set; }
		public int QtdTransacaoTarifaTransferencia { get; set; }
		public DrateVio.Virtual.Types.Cadastro Remetente { get; set; }
		/// <summary>
		/// A long, and with Grupo and Empresa it names the PEF, as RetornoWSDrateVio's keys do.
		/// </summary>
		public long SequenciaPEF { get; set; }
		public int Unidade { get; set; }
		/// <summary>
		/// These totals are whole ints, so they hold no fractional part, unlike Parcela.Valor,
		/// which is a decimal.
		/// </summary>
		public int ValorTotalINSS { get; set; }
		public int ValorTotalIRRF { get; set; }
		public int ValorTotalPedagio { get; set; }
		public int ValorTotalSestSenat { get; set; }
		public int ValorTotalTarifaSaque { get; set; }
		public int ValorTotalTarifaTransferencia { get; set; }
		public byte VeiculoAltoDesempenho { get; set; }
		public string categoriaveiculo { get; set; }
		public string CnpjFilialContratante { get; set; }
		public int ValorTotalFrete { get; set; }
		public string DistanciaRetorno { get; set; }
		/// <summary>
		/// One of three payment details: for the contracted party, for the balance and for the
		/// advance.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.InformacoesPagtoParcela InformacoesContratado { get; set; }
		public string extensaotrajeto { get; set; }
		public string numerocartaovalepedagio { get; set; }
		public string Numerocartao_contratado { get; set; }
		public string Numerocartao_motorista { get; set; }
		public DrateVio.Virtual.Types.Cadastro ContratadoResponsavel { get; set; }
		public int? tipocarga { get; set; }
		public string tipoembalagemefrete { get; set; }
		public DrateVio.Virtual.Types.PEF.InformacoesPagtoParcela InformacoesSaldoFrete { get; set; }
		public DrateVio.Virtual.Types.PEF.InformacoesPagtoParcela InformacoesAdiantamentoFrete { get; set; }
		/// <summary>
		/// ParticipantePEF is a Cadastro with nothing added, so these parties carry the same fields
		/// as Contratado.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.ParticipantePEF ProprietarioCarreta1 { get; set; }
		public DrateVio.Virtual.Types.PEF.ParticipantePEF ProprietarioCarreta2 { get; set; }
		public DrateVio.Virtual.Types.PEF.ParticipantePEF ProprietarioCarreta3 { get; set; }
		public DrateVio.Virtual.Types.PEF.ParticipantePEF FavorecidoAdiantamento { get; set; }
		public DrateVio.Virtual.Types.PEF.ParticipantePEF PagadorFrete { get; set; }
		public DrateVio.Virtual.Types.EnderecoGenerico EnderecoOrigem { get; set; }
		public DrateVio.Virtual.Types.EnderecoGenerico EnderecoDestino { get; set; }
		public List<DrateVio.Virtual.Types.PEF.FreteItem> FreteItem { get; set; }
		public List<DrateVio.Virtual.Types.DUV> Manifestos { get; set; }
	}
}
