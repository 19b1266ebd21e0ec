/*
 * Carries one trip request with the account login, control number, document, CNPJs, driver CPF,
 * plates, start date, route, origin and destination, all strings, plus decimal totals.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Monisat
{
	/// <summary>Monisat's trip (cadastroSm.php): driver, tractor and trailers, route, operation and the goods' totals of one risk-management sequence.</summary>
	[Serializable]
	public class CadastroSM
	{
		public string usuario { get; set; }
		public string senha { get; set; }
		public string numeroControle { get; set; }
		public string documento { get; set; }
		public string cnpjTransportadora { get; set; }
		public string cnpjEmbarcador { get; set; }
		public string cpfMotorista { get; set; }
		public string placa { get; set; }
		/// <summary>
		/// carreta1 to carreta3 make room for up to three trailers; an unused one stays null unless
		/// set.
		/// </summary>
		public string carreta1 { get; set; }
		public string carreta2 { get; set; }
		public string carreta3 { get; set; }
		/// <summary>
		/// dataInicio is a string, so its format is set by the caller.
		/// </summary>
		public string dataInicio { get; set; }
		public string rota { get; set; }
		public string operacao { get; set; }
		public string perfil { get; set; }
		public string origem { get; set; }
		public string ufOrigem { get; set; }
		public string destino { get; set; }
		public decimal valorTotal { get; set; }
		public decimal pesoTotal { get; set; }
		public string observacao { get; set; }
	}
}
