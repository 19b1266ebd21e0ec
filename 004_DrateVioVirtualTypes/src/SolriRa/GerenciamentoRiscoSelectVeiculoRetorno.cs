using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class GerenciamentoRiscoSelectVeiculoRetorno
	{
		public string CodigoExternoCorVeiculo { get; set; }
		public string CodigoExternoMarca { get; set; }
		public string CodigoExternoModelo { get; set; }
		public string CodigoExternoTipoCarroceria { get; set; }
		public string CodigoExternoTipoVeiculo { get; set; }
		public bool Erro { get; set; }
		public string NumeroCPFprop { get; set; }
		public string NumeroFrota { get; set; }
		public int Tracao { get; set; }
		public string UFEmplacamento { get; set; }
		public string NumeroPlaca { get; set; }
		public string Mensagem { get; set; }
	}
}
