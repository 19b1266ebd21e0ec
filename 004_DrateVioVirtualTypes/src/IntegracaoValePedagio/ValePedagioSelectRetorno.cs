using System;

namespace DrateVio.Virtual.Types.IntegracaoValePedagio
{
	[Serializable]
	public class ValePedagioSelectRetorno
	{
		public bool AtualizarCadastroTrajeto { get; set; }
		public string Caminho { get; set; }
		public string Carreta1 { get; set; }
		public string Carreta2 { get; set; }
		public string Carreta3 { get; set; }
		public string CnpjCpfCodigoProprietarioCarreta1 { get; set; }
		public string CnpjCpfCodigoProprietarioCarreta2 { get; set; }
		public string CnpjCpfCodigoProprietarioCarreta3 { get; set; }
		public string CnpjCpfCodigoProprietarioVeiculo { get; set; }
		public string CnpjCpfCodigoRemetente { get; set; }
		public string CnpjFilialContratante { get; set; }
		public string CnpjFilialMatriz { get; set; }
		public string CodigoExternoTrajeto { get; set; }
		public int? CodigoIbgeDestino { get; set; }
		public int? CodigoIbgeOrigem { get; set; }
		public int? DiferenciadorSequencia { get; set; }
		public DateTime? DtPartida { get; set; }
		public int? Empresa { get; set; }
		public bool Erro { get; set; }
		public int? Filial { get; set; }
		public int FormaPagamento { get; set; }
		public int? Grupo { get; set; }
		public string IdRoteirizacaoAdministradora { get; set; }
		public string IdViagemAdministradora { get; set; }
		public decimal LatitudeDestino { get; set; }
		public decimal LatitudeOrigem { get; set; }
		public decimal LongitudeDestino { get; set; }
		public decimal LongitudeOrigem { get; set; }
		public int ModalidadeLocalImpressao { get; set; }
		public string Motorista { get; set; }
		public string NumeroCartao { get; set; }
		public string PaisOrigem { get; set; }
		public int? QtdTotalEixos { get; set; }
		public int Roteirizar { get; set; }
		public int? Sequencia { get; set; }
		public int? Trajeto { get; set; }
		public int? Unidade { get; set; }
		public decimal ValorCartao { get; set; }
		public string Veiculo { get; set; }
		public string VeiculoCategoria { get; set; }
	}
}
