/*
 * One trip with origin and destination addresses, driver, vehicle and trailer, shipper, client,
 * product, dates, cargo value, notes and invoice XML, plus login fields.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Monytor
{
	[Serializable]
	public class OpenEntregas
	{
		public string bairroDestino { get; set; }
		public string bairroOrigem { get; set; }
		public string carreta { get; set; }
		public string cepDestino { get; set; }
		public string cepOrigem { get; set; }
		public string cidadeDestino { get; set; }
		public string cidadeOrigem { get; set; }
		public string cnpjCpfCliente { get; set; }
		public string cnpjEmbarcador { get; set; }
		public string complementoDestino { get; set; }
		public string complementoOrigem { get; set; }
		/// <summary>
		/// dataInicio, dataTermino and valorCarga are strings, so their format is up to the code
		/// that fills them.
		/// </summary>
		public string dataInicio { get; set; }
		public string dataTermino { get; set; }
		public long embarcador { get; set; }
		public string empresa { get; set; }
		public string logradouroDestino { get; set; }
		public string logradouroOrigem { get; set; }
		public string motorista { get; set; }
		/// <summary>
		/// The address numbers are ints: an address with no number reads 0, and one with letters
		/// cannot be stored.
		/// </summary>
		public int numeroDestino { get; set; }
		public int numeroOrigem { get; set; }
		public string observacao { get; set; }
		public string produto { get; set; }
		public string senha { get; set; }
		public int tipoViagem { get; set; }
		public string ufDestino { get; set; }
		public string ufOrigem { get; set; }
		public int usuario { get; set; }
		public string valorCarga { get; set; }
		public string veiculo { get; set; }
		public string xmlNotas { get; set; }
	}
}
