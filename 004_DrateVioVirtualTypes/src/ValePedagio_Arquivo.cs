/*
 * Plain serializable class of sixteen auto-properties with no base type, no AtributoCampo
 * attributes and no change notification.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class ValePedagio_Arquivo
	{
		public int AdministradoraPEF { get; set; }
		public string ArquivoEnvio { get; set; }
		public string ArquivoRetorno { get; set; }
		public int Codigoretornooperacao { get; set; }
		public int Codigousuario { get; set; }
		public string Descricaoretornooperacao { get; set; }
		/// <summary>
		/// This and Empresa, Filial, Grupo, Sequencia and Unidade share names with the six key
		/// properties of ValePedagio.
		/// </summary>
		public int DiferenciadorSequencia { get; set; }
		public DateTime DtInc { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int Operacao { get; set; }
		public string Referencia { get; set; }
		public int Sequencia { get; set; }
		public int SequenciaArquivo { get; set; }
		public int Unidade { get; set; }
	}
}
