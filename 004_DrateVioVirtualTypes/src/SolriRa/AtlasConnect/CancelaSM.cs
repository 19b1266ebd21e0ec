/*
 * Request payload of integer client, operation, SM and user codes, plus the user's password and
 * the prod_homolog string.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa.AtlasConnect
{
	[Serializable]
	public class CancelaSM
	{
		public int cod_cliente { get; set; }
		public int cod_operacao { get; set; }
		public int cod_sm { get; set; }
		public int cod_usuario { get; set; }
		public string prod_homolog { get; set; }
		public string senha_usuario { get; set; }
	}
}
