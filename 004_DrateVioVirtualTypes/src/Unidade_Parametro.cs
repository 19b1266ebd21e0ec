/*
 * Holds thirteen plain auto-properties on a BaseTypes subclass; unlike the field-backed types, its
 * setters call neither OnPropertyChanging nor OnPropertyChanged.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class Unidade_Parametro : BaseTypes
	{
		public string NomeFormulario { get; set; }
		public string NomeFormularioDocumentoEletronico { get; set; }
		public string NomeFormularioPEF { get; set; }
		public string NomeImpressoraDocumento { get; set; }
		public string NomeImpressoraDocumentoEletronico { get; set; }
		public int OrientacaoFormularioDocumentoEletronico { get; set; }
		public int OrientacaoPapel { get; set; }
		public int OrientacaoPapelPEF { get; set; }
		public int TipoDocumento { get; set; }
		public int? DiferenciadorNumeroPadrao { get; set; }
		public string EmitirDocumentoEletronico { get; set; }
		public int ContingenciaDocumentoEletronico { get; set; }
		/// <summary>
		/// The only attribute in the class, naming a column, modalidadecontingenciaproducao, that
		/// differs from the property name.
		/// </summary>
		[AtributoCampo(NomeCampo = "modalidadecontingenciaproducao")]
		public int? ModalidadeContingencia { get; set; }
	}
}
