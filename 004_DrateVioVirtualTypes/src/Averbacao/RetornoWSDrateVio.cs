/*
 * Reports success or failure with a message; a new instance starts with Sucesso false, so success
 * must be set explicitly.
 */
using System;

namespace DrateVio.Virtual.Types.Averbacao
{
	[Serializable]
	public class RetornoWSDrateVio
	{
		#region Construtores
		public RetornoWSDrateVio() { }

		/// <summary>A failed return carrying the exception's message.</summary>
		public RetornoWSDrateVio(Exception pExcecao)
		{
			this.Sucesso = false;
			this.Mensagem = pExcecao.Message;
		}
		#endregion

		public bool Sucesso { get; set; }
		public string Mensagem { get; set; }
	}
}
