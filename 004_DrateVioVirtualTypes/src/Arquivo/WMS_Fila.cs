/*
 * Carries one queue entry as untracked auto-properties: Grupo, Empresa, Filial, Unidade and Numero
 * are non-nullable ints, and the rest are nullable ints or a string.
 */
using System;

namespace DrateVio.Virtual.Types.Arquivo
{
	[Serializable]
	public class WMS_Fila
	{
		public string CnpjCpfCodigoClienteWMS { get; set; }
		public int? DiferenciadorNumerosip { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
		public int Numero { get; set; }
		public int Unidade { get; set; }
		public int? NumeroSeparacaosip { get; set; }
		public int? SequenciaPallet { get; set; }
		public int? Usuarioexecutor { get; set; }
		public int? validado { get; set; }
	}
}
