/*
 * Bundles the arguments of a freight payment operation; with no parameterless constructor, each
 * instance starts from one of the three constructors, and all of them set Grupo, Empresa and
 * SequenciaPEF through the first.
 */
using System;

namespace DrateVio.Virtual.Types.PEF
{
	[Serializable]
	public class ArgumentContainter
	{
		#region Construtores
		public ArgumentContainter(int pGrupo, int pEmpresa, long pSequenciaPEF)
		{
			this.Grupo = pGrupo;
			this.Empresa = pEmpresa;
			this.SequenciaPEF = pSequenciaPEF;
		}

		public ArgumentContainter(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento)
			: this(pGrupo, pEmpresa, pSequenciaPEF)
		{
			this.MotivoCancelamento = pMotivoCancelamento;
		}

		/// <summary>
		/// Chains to the three-argument constructor, then adds branch, unit and electronic payment
		/// id; Justificativa and Sequencia are set by no constructor and stay null and 0 until
		/// assigned.
		/// </summary>
		public ArgumentContainter(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequenciaPEF, long pIdPagamentoEletronico)
			: this(pGrupo, pEmpresa, pSequenciaPEF)
		{
			this.Filial = pFilial;
			this.Unidade = pUnidade;
			this.IdPagamentoEletronico = pIdPagamentoEletronico;
		}
		#endregion

		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public long SequenciaPEF { get; set; }
		public string MotivoCancelamento { get; set; }
		public int Filial { get; set; }
		public int Unidade { get; set; }
		public long IdPagamentoEletronico { get; set; }
		public string Justificativa { get; set; }
		public int Sequencia { get; set; }
	}
}
