/*
 * The answer this system gives for a PEF operation: whether it succeeded, the keys of the PEF and
 * of the installment it concerns, the administrator's and internal status codes, the protocol,
 * CIOT, cancellation and closing numbers, and an e-freight PDF.
 */
using System;

namespace DrateVio.Virtual.Types.PEF
{
	/// <summary>
	/// XmlInclude below lets XmlSerializer write a BuscarCartoesResponse held in DataObject, whose
	/// declared type is only object.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlInclude(typeof(Services.WS.PEF.TARGET2.BuscarCartoesResponse))]
	public class RetornoWSDrateVio
	{
		#region Construtores
		public RetornoWSDrateVio() { }

		/// <summary>
		/// Sets only the success flag; every other field keeps its default.
		/// </summary>
		public RetornoWSDrateVio(bool pSucesso)
		{
			this.Sucesso = pSucesso;
		}

		/// <summary>The PEF that the arguments name (group, company, sequence).</summary>
		public RetornoWSDrateVio(ArgumentContainter pArgumentos)
		{
			// Sucesso stays false here until set.
			this.GrupoPEF = pArgumentos.Grupo;
			this.EmpresaPEF = pArgumentos.Empresa;
			this.SequenciaPEF = pArgumentos.SequenciaPEF;
		}
		#endregion

		public string CodigoSituacaoAdministradora { get; set; }
		public int CodigoSituacaoDrateVio { get; set; }
		public int EmpresaPEF { get; set; }
		public int EmpresaParcela { get; set; }
		public int FilialParcela { get; set; }
		public int GrupoPEF { get; set; }
		public int GrupoParcela { get; set; }
		public string MensagemCompleta { get; set; }
		public string NumeroProtocolo { get; set; }
		public long SequenciaPEF { get; set; }
		public int SequenciaParcela { get; set; }
		public bool Sucesso { get; set; }
		public int UnidadeParcela { get; set; }
		public byte[] EFretePdf { get; set; }
		public string IdViagemAdministradora { get; set; }
		public string NumeroCIOT { get; set; }
		public string NumeroCancelamento { get; set; }
		public string NumeroEncerramento { get; set; }

		/// <summary>Takes the PEF that the arguments name (group, company, sequence).</summary>
		public void Fill(ArgumentContainter pArgumentos)
		{
			// The same three assignments as the constructor, for an instance already built; all
			// other fields are left as they are.
			this.GrupoPEF = pArgumentos.Grupo;
			this.EmpresaPEF = pArgumentos.Empresa;
			this.SequenciaPEF = pArgumentos.SequenciaPEF;
		}
		/// <summary>
		/// Declared as object, so any payload fits; XML output needs its type listed in XmlInclude.
		/// </summary>
		public object DataObject { get; set; }
		public Enums.SituacaoEnvio SituacaoEnvio { get; set; }
	}
}
