/*
 * Maps three optional varchar columns onto a BaseTypes subclass; each setter calls
 * OnPropertyChanging with the old and new value before the store and OnPropertyChanged after it.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class ServicoVirtualContingencia_Servico : BaseTypes
	{
		private string _Codigo;
		private string _URLWebServiceDocumentoEletronicoHomologacao;
		private string _URLWebServiceDocumentoEletronicoProducao;

		/// <summary>
		/// Codigo is flagged neither PrimaryKey nor Obrigatorio, so the setter accepts a null code.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Codigo
		{
			get { return _Codigo; }
			set
			{
				OnPropertyChanging("Codigo", _Codigo, value);
				this._Codigo = value;
				OnPropertyChanged("Codigo");
			}
		}

		/// <summary>
		/// Both URL columns have Obrigatorio set to false and start as null, so code that reads
		/// either one must handle a missing value; the setter does not check that the string is a
		/// well-formed URL.
		/// </summary>
		[AtributoCampo(NomeCampo = "urlwebservicedocumentoeletronicohomologacao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string URLWebServiceDocumentoEletronicoHomologacao
		{
			get { return _URLWebServiceDocumentoEletronicoHomologacao; }
			set
			{
				OnPropertyChanging("URLWebServiceDocumentoEletronicoHomologacao", _URLWebServiceDocumentoEletronicoHomologacao, value);
				this._URLWebServiceDocumentoEletronicoHomologacao = value;
				OnPropertyChanged("URLWebServiceDocumentoEletronicoHomologacao");
			}
		}

		[AtributoCampo(NomeCampo = "urlwebservicedocumentoeletronicoproducao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string URLWebServiceDocumentoEletronicoProducao
		{
			get { return _URLWebServiceDocumentoEletronicoProducao; }
			set
			{
				// The long property name is repeated word for word as the notification string, so
				// the two must change together.
				OnPropertyChanging("URLWebServiceDocumentoEletronicoProducao", _URLWebServiceDocumentoEletronicoProducao, value);
				this._URLWebServiceDocumentoEletronicoProducao = value;
				OnPropertyChanged("URLWebServiceDocumentoEletronicoProducao");
			}
		}
	}
}
