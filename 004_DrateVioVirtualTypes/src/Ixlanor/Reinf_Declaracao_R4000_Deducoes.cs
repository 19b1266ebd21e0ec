/*
 * Holds one record linked by an idPagamento value of the same Int64 type as the id key of
 * Reinf_Declaracao_R4000_Pagamento. Besides the timestamp pair it carries an int code, two decimal
 * amounts and two short strings. For the amounts the attribute records numeric with 15 and 2
 * decimals; for the strings it records bpchar of 1 and varchar of 14. Every setter stores the
 * given value as is between its OnPropertyChanging and OnPropertyChanged calls, without
 * validation.
 */
using System;
using DrateVio.Virtual.Types.Ixlanor;

namespace DrateVio.Virtual.Types.Ixlanor
{ 
	/// <summary>
	/// Reinf_Declaracao_R4000_Deducoes.
	/// </summary>
	[Serializable()]
	public class Reinf_Declaracao_R4000_Deducoes: BaseTypes
	{
		/// <summary>
		/// Starts at 1 like ValorPadrao. Because the initializer bypasses the setter, no change
		/// calls accompany this first value.
		/// </summary>
		private long _id = 1;	


		#region Propriedades

		[AtributoCampo(
		NomeCampo = "id",
		TipoSql = "int8",
		TamanhoSql = 0,
		PrimaryKey = true,
		Decimais = 0,
		Obrigatorio = true,
		ValorPadrao = 1,
		DbType = System.Data.DbType.Int64)]

		public long id
		{
			get { return this._id;}
			// OnPropertyChanging runs before the field is overwritten, so code inside it can still
			// read the old id through the getter.
			set { 
				OnPropertyChanging("id", this._id, value);
				this._id = value; 
				OnPropertyChanged("id");}
		}
		
		/// <summary>
		/// May be null; nothing here confirms that a row with this value exists.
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
		/// Any int or null is accepted; no list of codes is enforced.
		/// </summary>
		private System.Nullable<int> _inDTpdeducao;
		[AtributoCampo(
		NomeCampo = "indtpdeducao",
		TipoSql = "int4",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Int32)]

		public System.Nullable<int> inDTpdeducao
		{
			get { return this._inDTpdeducao;}
			set { 
				OnPropertyChanging("inDTpdeducao", this._inDTpdeducao, value);
				this._inDTpdeducao = value; 
				OnPropertyChanged("inDTpdeducao");}
		}
		
		/// <summary>
		/// The setter does no rounding, so 10.005 stays 10.005 in the field although the attribute
		/// records 2 decimals. Negative amounts are accepted too.
		/// </summary>
		private System.Nullable<decimal> _vlrdeducao;
		[AtributoCampo(
		NomeCampo = "vlrdeducao",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrDeducao
		{
			get { return this._vlrdeducao;}
			set { 
				OnPropertyChanging("vlrdeducao", this._vlrdeducao, value);
				this._vlrdeducao = value; 
				OnPropertyChanged("vlrdeducao");}
		}
		
		/// <summary>
		/// Typed as string for a bpchar of 1. A two-character value such as "AB" and an empty
		/// string are both stored unchanged, and the empty string is kept distinct from null.
		/// </summary>
		private string _iNFoentid;
		[AtributoCampo(
		NomeCampo = "infoentid",
		TipoSql = "bpchar",
		TamanhoSql = 1,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string infoEntid
		{
			get { return this._iNFoentid;}
			set { 
				OnPropertyChanging("iNFoentid", this._iNFoentid, value);
				this._iNFoentid = value; 
				OnPropertyChanged("iNFoentid");}
		}
		
		/// <summary>
		/// Kept as a string, so leading zeros survive: "00123" stays five characters. No check
		/// against the recorded length of 14 is made.
		/// </summary>
		private string _nrinscPrevComp;
		[AtributoCampo(
		NomeCampo = "nrinscprevcomp",
		TipoSql = "varchar",
		TamanhoSql = 14,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string nrinscPrevComp
		{
			get { return this._nrinscPrevComp;}
			set { 
				OnPropertyChanging("nrinscPrevComp", this._nrinscPrevComp, value);
				this._nrinscPrevComp = value; 
				OnPropertyChanged("nrinscPrevComp");}
		}
		
		/// <summary>
		/// Independent of vlrDeducao: no total or difference between the two amounts is computed
		/// here.
		/// </summary>
		private System.Nullable<decimal> _vlrpatrocfunp;
		[AtributoCampo(
		NomeCampo = "vlrpatrocfunp",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrPatrocFunp
		{
			get { return this._vlrpatrocfunp;}
			set { 
				OnPropertyChanging("vlrpatrocfunp", this._vlrpatrocfunp, value);
				this._vlrpatrocfunp = value; 
				OnPropertyChanged("vlrpatrocfunp");}
		}
		#endregion
	}
}
