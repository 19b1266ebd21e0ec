/*
 * Carries a state's electronic document web service addresses, one for homologation and one for
 * production, plus the layout version, as a BaseTypes row. Each setter notifies before and after
 * storing its field, and it passes the previous value to the first notification.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Estado_ParametroDocumentoEletronico : BaseTypes
	{
		private string _URLWebServiceDocumentoEletronicoHomologacao;
		private string _URLWebServiceDocumentoEletronicoProducao;
		private string _VersaoLayout;

		/// <summary>
		/// This is mapped as optional varchar with size 0, so a null address is allowed here.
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

		/// <summary>
		/// It has the same optional varchar mapping as the homologation address.
		/// </summary>
		[AtributoCampo(NomeCampo = "urlwebservicedocumentoeletronicoproducao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string URLWebServiceDocumentoEletronicoProducao
		{
			get { return _URLWebServiceDocumentoEletronicoProducao; }
			set
			{
				OnPropertyChanging("URLWebServiceDocumentoEletronicoProducao", _URLWebServiceDocumentoEletronicoProducao, value);
				this._URLWebServiceDocumentoEletronicoProducao = value;
				OnPropertyChanged("URLWebServiceDocumentoEletronicoProducao");
			}
		}

		/// <summary>
		/// This is the only required column in this type: Obrigatorio is true here, while both
		/// addresses are optional.
		/// </summary>
		[AtributoCampo(NomeCampo = "versaolayout", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.String)]
		public string VersaoLayout
		{
			get { return _VersaoLayout; }
			set
			{
				// Because _VersaoLayout is read before the assignment, OnPropertyChanging receives
				// the old version.
				OnPropertyChanging("VersaoLayout", _VersaoLayout, value);
				this._VersaoLayout = value;
				OnPropertyChanged("VersaoLayout");
			}
		}
	}
}
