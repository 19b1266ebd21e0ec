/*
 * One vehicle row of a risk management query: plate, chassis, Renavam, make, model, colour,
 * traction and fleet, the owner's identity, tracker data and an external code for each lookup.
 */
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
		/// <summary>
		/// AnoFabricacao is a nullable short, and the plating city's IBGE code is nullable too, so
		/// both can be absent.
		/// </summary>
		public short? AnoFabricacao { get; set; }
		public int? CidadeEmplacamentoCodigoIbge { get; set; }
		public string CnpjEmpresaSolicitante { get; set; }
		public string CodigoExternoCaracteristicaVeiculo { get; set; }
		public string CodigoExternoCidadeEmplacamento { get; set; }
		public string CodigoExternoEmpresaRastreamento { get; set; }
		public string CodigoExternoTipoOperacao { get; set; }
		public string CodigoExternoUFEmplacamento { get; set; }
		public string CodigoExternoUFExpedIdentidadeProp { get; set; }
		public string Cor { get; set; }
		/// <summary>
		/// DataNascimentoProp is not nullable, so an owner with no birth date reads
		/// DateTime.MinValue.
		/// </summary>
		public DateTime DataNascimentoProp { get; set; }
		public string InscricaoEstadualProp { get; set; }
		public string Marca { get; set; }
		public string Mensagem { get; set; }
		public string Modelo { get; set; }
		public string NomeMaeProp { get; set; }
		public string NomeProp { get; set; }
		public string NumeroAntena { get; set; }
		public string NumeroChassi { get; set; }
		public string NumeroIdentidadeProp { get; set; }
		/// <summary>
		/// NumeroRenavam is an int, so it keeps no leading zeros and tops out at 2,147,483,647.
		/// </summary>
		public int NumeroRenavam { get; set; }
		public string StatusEquipamentoRastreador { get; set; }
		public string TipoFrota { get; set; }
	}
}
