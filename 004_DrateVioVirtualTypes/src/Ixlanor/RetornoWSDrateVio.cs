/*
 * A return type with a status flag, a message and identifying fields; it does not derive from
 * BaseTypes.
 */
using System;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable]
	public class RetornoWSDrateVio
	{
		#region Construtores
		public RetornoWSDrateVio() { }

		/// <summary>A failed return carrying the exception's message.</summary>
		public RetornoWSDrateVio(Exception pExcecao)
		{
			this.sucesso = false;
			this.mensagem = pExcecao.Message;
		}
		#endregion

		public int empresa { get; set; }
		public int grupo { get; set; }
		public string mensagem { get; set; }
		public long numerolote { get; set; }
		/// <summary>
		/// Defaults to false, so the parameterless constructor gives a failure until this is set.
		/// </summary>
		public bool sucesso { get; set; }
		public string uf { get; set; }
		public string idsessao { get; set; }
	}
}
