/*
 * Gathers the group, company and document type of a send together with the keys of the lot,
 * document or event it targets. The constructor fixes the top-level keys, and PreencheLote and
 * PreencheDocumento fill the nested parts. The Especificado properties then tell which of those
 * parts were given.
 */
using System;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
	/// <summary>
	/// What a send of the electronic documents works on: a lot, a document or an event, with its keys.
	/// </summary>
	[Serializable]
	public class ArgumentContainter
	{
		#region Construtores
		/// <summary>
		/// ObjetoEnvio is not set here, so it stays 0, which is ObjetoEnvio.Nenhum, until a caller
		/// picks a target.
		/// </summary>
		public ArgumentContainter(int pGrupo, int pEmpresa, Types.Enums.TipoDocumento pTipoDocumento)
		{
			this.Grupo = pGrupo;
			this.Empresa = pEmpresa;
			this.TipoDocumento = pTipoDocumento;
		}
		#endregion

		public int Grupo { get; set; }
		public int Empresa { get; set; }
		public Types.Enums.TipoDocumento TipoDocumento { get; set; }
		public Enums.ObjetoEnvio ObjetoEnvio { get; set; }
		/// <summary>
		/// The three parts are created along with the container and have no setter, so they are
		/// never null. Callers fill their properties instead of replacing them.
		/// </summary>
		public DadosLote Lote { get; } = new DadosLote();
		public DadosDocumento Documento { get; } = new DadosDocumento();
		public DadosEvento Evento { get; } = new DadosEvento();

		/// <summary>True once the lot has a number.</summary>
		public bool LoteEspecificado { get { return this.Lote.NumeroLote > 0; } }

		/// <summary>True once the document has a number.</summary>
		public bool DocumentoEspecificado { get { return this.Documento.Numero > 0; } }

		/// <summary>True once the event has a sequence.</summary>
		public bool EventoEspecificado { get { return this.Evento.Sequencia > 0; } }

		#region Preenchimento
		/// <summary>
		/// Copies its own group and company into Lote without comparing them to the container's
		/// Grupo and Empresa. A pNumeroLote of 0 leaves LoteEspecificado false.
		/// </summary>
		public void PreencheLote(int pGrupo, int pEmpresa, Types.Enums.TipoDocumento pTipoDocumento, string pUF, long pNumeroLote)
		{
			this.Lote.Grupo = pGrupo;
			this.Lote.Empresa = pEmpresa;
			this.Lote.TipoDocumento = pTipoDocumento;
			this.Lote.UF = pUF;
			this.Lote.NumeroLote = pNumeroLote;
		}

		/// <summary>
		/// Example: a pNumero of 0 leaves DocumentoEspecificado false even though every other field
		/// was filled.
		/// </summary>
		public void PreencheDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjEmissor, int pDiferenciadorNumero, int pSerie, int pNumero)
		{
			this.Documento.Grupo = pGrupo;
			this.Documento.Empresa = pEmpresa;
			this.Documento.Filial = pFilial;
			this.Documento.Unidade = pUnidade;
			this.Documento.CnpjEmissor = pCnpjEmissor;
			this.Documento.DiferenciadorNumero = pDiferenciadorNumero;
			this.Documento.Serie = pSerie;
			this.Documento.Numero = pNumero;
		}
		#endregion

		#region Dados
		[Serializable]
		public class DadosLote
		{
			public int Grupo { get; set; }
			public int Empresa { get; set; }
			public Types.Enums.TipoDocumento TipoDocumento { get; set; }
			public string UF { get; set; }
			public long NumeroLote { get; set; }
		}

		[Serializable]
		public class DadosDocumento
		{
			public int Grupo { get; set; }
			public int Empresa { get; set; }
			public int Filial { get; set; }
			public int Unidade { get; set; }
			public string CnpjEmissor { get; set; }
			public int DiferenciadorNumero { get; set; }
			public int Serie { get; set; }
			public int Numero { get; set; }
		}

		[Serializable]
		public class DadosEvento
		{
			/// <summary>
			/// Set directly, because the container has no Preenche method for the event.
			/// EventoEspecificado is true only when this is above 0.
			/// </summary>
			public long Sequencia { get; set; }
		}
		#endregion
	}
}
