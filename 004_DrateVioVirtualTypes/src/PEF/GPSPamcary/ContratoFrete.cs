/*
 * Exposes each contract field as a typed property stored through DadosPamcary's Ler and Gravar
 * under a string key, while an AtributoCampoPEF attribute gives the field's dotted name and any
 * length, pattern, date mask or decimal places. Every getter and setter passes the same literal
 * key as the property's own name, so renaming a property must keep both literals in step, or the
 * getter reads a key the setter never wrote.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.GPSPamcary
{
	/// <summary>A freight contract (or trip) as GPS Pamcary takes it; the operations on one send only its id and what they change.</summary>
	[Serializable]
	public class ContratoFrete : DadosPamcary
	{
		[AtributoCampoPEF(Nome = "id")]
		public string Id { get { return Ler<string>("Id"); } set { Gravar("Id", value); } }

		/// <summary>
		/// Tamanho states a limit of 40 here, as cancelamento.motivo states 200; this property
		/// hands the value to Gravar unchanged.
		/// </summary>
		[AtributoCampoPEF(Nome = "documento.integracao", Tamanho = 40)]
		public string DocumentoIntegracao { get { return Ler<string>("DocumentoIntegracao"); } set { Gravar("DocumentoIntegracao", value); } }

		/// <summary>
		/// The pattern accepts 11 to 14 digits and nothing else: an 11-digit number passes, while
		/// the same number written with dots and a dash would fail it.
		/// </summary>
		[AtributoCampoPEF(Nome = "contratante.documento.numero", ValidadorRegex = "^[0-9]{11,14}$")]
		public string ContratanteDocumento { get { return Ler<string>("ContratanteDocumento"); } set { Gravar("ContratanteDocumento", value); } }

		[AtributoCampoPEF(Nome = "contratado.documento.numero", ValidadorRegex = "^[0-9]{11,14}$")]
		public string ContratadoDocumento { get { return Ler<string>("ContratadoDocumento"); } set { Gravar("ContratadoDocumento", value); } }

		[AtributoCampoPEF(Nome = "contratado.rntrc")]
		public string ContratadoRntrc { get { return Ler<string>("ContratadoRntrc"); } set { Gravar("ContratadoRntrc", value); } }

		[AtributoCampoPEF(Nome = "motorista.documento.numero")]
		public string MotoristaDocumento { get { return Ler<string>("MotoristaDocumento"); } set { Gravar("MotoristaDocumento", value); } }

		/// <summary>
		/// Mascara is the format dd/MM/yyyy, a two-digit day and month then a four-digit year;
		/// being nullable, the date can be left unset.
		/// </summary>
		[AtributoCampoPEF(Nome = "partida.data", Mascara = "dd/MM/yyyy")]
		public DateTime? DataPartida { get { return Ler<DateTime?>("DataPartida"); } set { Gravar("DataPartida", value); } }

		[AtributoCampoPEF(Nome = "termino.data", Mascara = "dd/MM/yyyy")]
		public DateTime? DataTermino { get { return Ler<DateTime?>("DataTermino"); } set { Gravar("DataTermino", value); } }

		/// <summary>
		/// Decimais = 2 is declared for each weight and money value; they are nullable, so an
		/// absent value is null, not 0.
		/// </summary>
		[AtributoCampoPEF(Nome = "carga.peso", Decimais = 2)]
		public decimal? CargaPeso { get { return Ler<decimal?>("CargaPeso"); } set { Gravar("CargaPeso", value); } }

		[AtributoCampoPEF(Nome = "frete.valor.bruto", Decimais = 2)]
		public decimal? FreteValor { get { return Ler<decimal?>("FreteValor"); } set { Gravar("FreteValor", value); } }

		[AtributoCampoPEF(Nome = "pedagio.valor", Decimais = 2)]
		public decimal? PedagioValor { get { return Ler<decimal?>("PedagioValor"); } set { Gravar("PedagioValor", value); } }

		[AtributoCampoPEF(Nome = "frete.imposto.inss", Decimais = 2)]
		public decimal? InssValor { get { return Ler<decimal?>("InssValor"); } set { Gravar("InssValor", value); } }

		[AtributoCampoPEF(Nome = "frete.imposto.irrf", Decimais = 2)]
		public decimal? IrrfValor { get { return Ler<decimal?>("IrrfValor"); } set { Gravar("IrrfValor", value); } }

		[AtributoCampoPEF(Nome = "frete.imposto.sestsenat", Decimais = 2)]
		public decimal? SestSenatValor { get { return Ler<decimal?>("SestSenatValor"); } set { Gravar("SestSenatValor", value); } }

		[AtributoCampoPEF(Nome = "cancelamento.motivo", Tamanho = 200)]
		public string CancelamentoMotivo { get { return Ler<string>("CancelamentoMotivo"); } set { Gravar("CancelamentoMotivo", value); } }

		/// <summary>
		/// VeiculoQuantidade and Veiculos are stored under separate keys and neither setter touches
		/// the other, so nothing here keeps the count equal to the list length; the same holds for
		/// ParcelaQuantidade and Parcelas.
		/// </summary>
		[AtributoCampoPEF(Nome = "veiculo.qtde")]
		public int? VeiculoQuantidade { get { return Ler<int?>("VeiculoQuantidade"); } set { Gravar("VeiculoQuantidade", value); } }

		[AtributoCampoPEF(Nome = "veiculoN")]
		public List<ContratoFreteVeiculo> Veiculos { get { return Ler<List<ContratoFreteVeiculo>>("Veiculos"); } set { Gravar("Veiculos", value); } }

		[AtributoCampoPEF(Nome = "parcela.qtde")]
		public int? ParcelaQuantidade { get { return Ler<int?>("ParcelaQuantidade"); } set { Gravar("ParcelaQuantidade", value); } }

		[AtributoCampoPEF(Nome = "parcelaN")]
		public List<ContratoFreteParcela> Parcelas { get { return Ler<List<ContratoFreteParcela>>("Parcelas"); } set { Gravar("Parcelas", value); } }

		/// <summary>A single instalment the operation acts on (payment, state).</summary>
		[AtributoCampoPEF(Nome = "parcela")]
		public ContratoFreteParcela Parcela { get { return Ler<ContratoFreteParcela>("Parcela"); } set { Gravar("Parcela", value); } }
	}
}
