/*
 * Represents one record tied by an idPagamento value, of the same Int64 type as the
 * Reinf_Declaracao_R4000_Pagamento id key, to an int code TPISencao, a decimal amount, a
 * descriptive string and a date, besides the two timestamps. AtributoCampo on each property
 * records the column name, SQL type text, size and DbType, and marks only id as key and required.
 * Each setter passes the property name, old value and new value to OnPropertyChanging, assigns the
 * field, then calls OnPropertyChanged.
 */
using System;
using DrateVio.Virtual.Types.Ixlanor;

namespace DrateVio.Virtual.Types.Ixlanor
{ 
	/// <summary>
	/// Reinf_Declaracao_R4000_Isento.
	/// </summary>
	[Serializable()]
	public class Reinf_Declaracao_R4000_Isento: BaseTypes
	{
		/// <summary>
		/// Starts at 4, equal to ValorPadrao here. The initializer skips the setter, so no change
		/// calls fire for it and each new instance has id 4.
		/// </summary>
		private long _id = 4;	


		#region Propriedades

		[AtributoCampo(
		NomeCampo = "id",
		TipoSql = "int8",
		TamanhoSql = 0,
		PrimaryKey = true,
		Decimais = 0,
		Obrigatorio = true,
		ValorPadrao = 4,
		DbType = System.Data.DbType.Int64)]

		public long id
		{
			get { return this._id;}
			// No equality test guards the calls, so reassigning the current id still triggers
			// both.
			set { 
				OnPropertyChanging("id", this._id, value);
				this._id = value; 
				OnPropertyChanged("id");}
		}
		
		/// <summary>
		/// Nullable; the setter accepts any long without looking up a Pagamento row.
		/// </summary>
		private System.Nullable<long> _idPagamento;
		[AtributoCampo(
		NomeCampo = "idpagamento",
		TipoSql = "int8",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Int64)]

		public System.Nullable<long> idPagamento
		{
			get { return this._idPagamento;}
			set { 
				OnPropertyChanging("idPagamento", this._idPagamento, value);
				this._idPagamento = value; 
				OnPropertyChanged("idPagamento");}
		}
		
		private System.Nullable<System.DateTime> _DataInclusao;
		[AtributoCampo(
		NomeCampo = "datainclusao",
		TipoSql = "timestamp",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.DateTime)]

		public System.Nullable<System.DateTime> DataInclusao
		{
			get { return this._DataInclusao;}
			set { 
				OnPropertyChanging("DataInclusao", this._DataInclusao, value);
				this._DataInclusao = value; 
				OnPropertyChanged("DataInclusao");}
		}
		
		private System.Nullable<System.DateTime> _DataAlteracao;
		[AtributoCampo(
		NomeCampo = "dataalteracao",
		TipoSql = "timestamp",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.DateTime)]

		public System.Nullable<System.DateTime> DataAlteracao
		{
			get { return this._DataAlteracao;}
			set { 
				OnPropertyChanging("DataAlteracao", this._DataAlteracao, value);
				this._DataAlteracao = value; 
				OnPropertyChanged("DataAlteracao");}
		}
		
		/// <summary>
		/// Any int or null is stored; the code sets no allowed range.
		/// </summary>
		private System.Nullable<int> _TPISencao;
		[AtributoCampo(
		NomeCampo = "tpisencao",
		TipoSql = "int4",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Int32)]

		public System.Nullable<int> TPISencao
		{
			get { return this._TPISencao;}
			set { 
				OnPropertyChanging("TPISencao", this._TPISencao, value);
				this._TPISencao = value; 
				OnPropertyChanged("TPISencao");}
		}
		
		/// <summary>
		/// There is no rounding to the 2 recorded decimals and no sign check: 1.239 and -50 are
		/// kept as given.
		/// </summary>
		private System.Nullable<decimal> _vlrIsento;
		[AtributoCampo(
		NomeCampo = "vlrisento",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrIsento
		{
			get { return this._vlrIsento;}
			set { 
				OnPropertyChanging("vlrIsento", this._vlrIsento, value);
				this._vlrIsento = value; 
				OnPropertyChanged("vlrIsento");}
		}
		
		/// <summary>
		/// The recorded length is 100, but the setter keeps longer strings intact.
		/// </summary>
		private string _Descrendimento;
		[AtributoCampo(
		NomeCampo = "descrendimento",
		TipoSql = "varchar",
		TamanhoSql = 100,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string Descrendimento
		{
			get { return this._Descrendimento;}
			set { 
				OnPropertyChanging("Descrendimento", this._Descrendimento, value);
				this._Descrendimento = value; 
				OnPropertyChanged("Descrendimento");}
		}
		
		/// <summary>
		/// Recorded as date with DbType.Date, yet the property is a DateTime? and the setter keeps
		/// any time part, so 14:30 on a given day stays in the field.
		/// </summary>
		private System.Nullable<System.DateTime> _Dtlaudo;
		[AtributoCampo(
		NomeCampo = "dtlaudo",
		TipoSql = "date",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Date)]

		public System.Nullable<System.DateTime> Dtlaudo
		{
			get { return this._Dtlaudo;}
			set { 
				OnPropertyChanging("Dtlaudo", this._Dtlaudo, value);
				this._Dtlaudo = value; 
				OnPropertyChanged("Dtlaudo");}
		}
		#endregion
	}
}
