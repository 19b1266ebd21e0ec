/*
 * Describes one record as a serializable object. Each property carries an AtributoCampo that
 * records its column name, SQL type text, length, decimals, required flag, default and DbType, and
 * only id is marked PrimaryKey and Obrigatorio. Every setter takes the same three steps: it calls
 * the inherited OnPropertyChanging with the name, old value and new value, stores the value, then
 * calls OnPropertyChanged with the name. The remaining columns are nullable or string, so they
 * read as null until assigned.
 */
using System;
using DrateVio.Virtual.Types.Ixlanor;

namespace DrateVio.Virtual.Types.Ixlanor
{ 
	/// <summary>
	/// Reinf_Declaracao_R4000_Beneficiario.
	/// </summary>
	[Serializable()]
	public class Reinf_Declaracao_R4000_Beneficiario: BaseTypes
	{
		/// <summary>
		/// Starts at 1, matching the attribute's ValorPadrao. A field initializer bypasses the
		/// setter, so a new instance holds 1 without either change call having run.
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
			// No check that the value differs comes first, so assigning 5 over 5 still runs both
			// calls. While OnPropertyChanging runs, the getter still returns the old value.
			set { 
				OnPropertyChanging("id", this._id, value);
				this._id = value; 
				OnPropertyChanged("id");}
		}
		
		private System.Nullable<long> _idReinfDeclaracaoEvento;
		[AtributoCampo(
		NomeCampo = "idreinfdeclaracaoevento",
		TipoSql = "int8",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Int64)]

		public System.Nullable<long> idReinfDeclaracaoEvento
		{
			get { return this._idReinfDeclaracaoEvento;}
			set { 
				OnPropertyChanging("idreiNFdeclaRacaoEvento", this._idReinfDeclaracaoEvento, value);
				this._idReinfDeclaracaoEvento = value; 
				OnPropertyChanged("idreiNFdeclaRacaoEvento");}
		}
		
		/// <summary>
		/// Nothing in this class fills DataInclusao or DataAlteracao; both stay null until a caller
		/// assigns them.
		/// </summary>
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
		/// The setter does no length check, so a 25-character string is stored whole even though
		/// the attribute records 20 for this varchar.
		/// </summary>
		private string _CnpjCpfCodigo;
		[AtributoCampo(
		NomeCampo = "cnpjcpfcodigo",
		TipoSql = "varchar",
		TamanhoSql = 20,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string CnpjCpfCodigo
		{
			get { return this._CnpjCpfCodigo;}
			set { 
				OnPropertyChanging("CnpjCpfCodigo", this._CnpjCpfCodigo, value);
				this._CnpjCpfCodigo = value; 
				OnPropertyChanged("CnpjCpfCodigo");}
		}
		
		private string _Nome;
		[AtributoCampo(
		NomeCampo = "nome",
		TipoSql = "varchar",
		TamanhoSql = 70,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string Nome
		{
			get { return this._Nome;}
			set { 
				OnPropertyChanging("Nome", this._Nome, value);
				this._Nome = value; 
				OnPropertyChanged("Nome");}
		}
		
		/// <summary>
		/// Accepts any int or null; no range is enforced here.
		/// </summary>
		private System.Nullable<int> _isenimun;
		[AtributoCampo(
		NomeCampo = "isenimun",
		TipoSql = "int4",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Int32)]

		public System.Nullable<int> isenimun
		{
			get { return this._isenimun;}
			set { 
				OnPropertyChanging("isenimun", this._isenimun, value);
				this._isenimun = value; 
				OnPropertyChanged("isenimun");}
		}
		#endregion
	}
}
