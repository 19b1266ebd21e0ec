/*
 * Holds a document status code and a lot status code read from two int4 columns. Each setter
 * reports the change to BaseTypes before and after storing it.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DocumentoEletronicoRetorno : BaseTypes
	{
		/// <summary>
		/// Both fields are int? and marked Obrigatorio = false, so null stands for a column with no
		/// value rather than for a code of 0.
		/// </summary>
		private int? _CodigoStatusDocumento;
		private int? _CodigoStatusLote;

		[AtributoCampo(NomeCampo = "codigostatusdocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CodigoStatusDocumento
		{
			get { return _CodigoStatusDocumento; }
			set
			{
				OnPropertyChanging("CodigoStatusDocumento", _CodigoStatusDocumento, value);
				this._CodigoStatusDocumento = value;
				OnPropertyChanged("CodigoStatusDocumento");
			}
		}

		[AtributoCampo(NomeCampo = "codigostatuslote", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CodigoStatusLote
		{
			get { return _CodigoStatusLote; }
			set
			{
				OnPropertyChanging("CodigoStatusLote", _CodigoStatusLote, value);
				this._CodigoStatusLote = value;
				OnPropertyChanged("CodigoStatusLote");
			}
		}
	}
}
