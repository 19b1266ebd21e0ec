/*
 * Holds one attached file as three strings: Documento, its Extensao and a Descricao.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.Raster
{
	[Serializable]
	public class Documentos
	{
		public string Documento { get; set; }
		public string Extensao { get; set; }
		public string Descricao { get; set; }
	}
}
