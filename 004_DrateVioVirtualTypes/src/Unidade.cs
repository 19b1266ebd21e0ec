/*
 * Plain serializable holder of four int auto-properties, without change notification.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Unidade
	{
		public int Codigo { get; set; }
		public int Empresa { get; set; }
		public int Filial { get; set; }
		public int Grupo { get; set; }
	}
}
