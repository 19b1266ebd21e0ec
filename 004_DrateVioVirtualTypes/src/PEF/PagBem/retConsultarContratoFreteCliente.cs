/*
 * Like the single contract query, but resultado is a list, so one client query can give back
 * several contracts, each with CIOT and trip id.
 */
using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.PagBem
{
	[Serializable]
	public class retConsultarContratoFreteCliente
	{
		public bool isSucesso { get; set; }
		public List<DrateVio.Virtual.Types.PEF.PagBem.retContratoFreteResultado> resultado { get; set; }
		public List<DrateVio.Virtual.Types.PEF.PagBem.retMensagem> avisos { get; set; }
		public List<DrateVio.Virtual.Types.PEF.PagBem.retMensagem> erros { get; set; }
	}
}
