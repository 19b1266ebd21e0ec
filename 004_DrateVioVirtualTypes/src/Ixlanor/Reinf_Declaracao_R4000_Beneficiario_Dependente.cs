/*
 * Describes one record whose idbeneficiario column holds an Int64 value, the same type as the id
 * key of Reinf_Declaracao_R4000_Beneficiario. Beside it sit the inclusion and change timestamps
 * and three nullable fields: cpfDep, relDep and descrDep. Each property's AtributoCampo records
 * its column name, SQL type text, length and DbType, and only id is flagged as key and required.
 * The setters hold no logic beyond calling OnPropertyChanging with the old and new value,
 * assigning, then calling OnPropertyChanged.
 */
using System;
using DrateVio.Virtual.Types.Ixlanor;

namespace DrateVio.Virtual.Types.Ixlanor
{ 
	/// <summary>
	/// Reinf_Declaracao_R4000_Beneficiario_Dependente.
	/// </summary>
	[Serializable()]
	public class Reinf_Declaracao_R4000_Beneficiario_Dependente: BaseTypes
	{
		/// <summary>
		/// Initialized to 3, the same as ValorPadrao here, so a fresh instance reports id 3, not
		/// the 1 used by the Beneficiario type, until id is assigned.
		/// </summary>
		private long _id = 3;	


		#region Propriedades

		[AtributoCampo(
		NomeCampo = "id",
		TipoSql = "int8",
		TamanhoSql = 0,
		PrimaryKey = true,
		Decimais = 0,
		Obrigatorio = true,
		ValorPadrao = 3,
		DbType = System.Data.DbType.Int64)]

		public long id
		{
			get { return this._id;}
			// Both calls run on every assignment, whether or not the value is equal, and the field
			// changes only between them.
			set { 
				OnPropertyChanging("id", this._id, value);
				this._id = value; 
				OnPropertyChanged("id");}
		}
		
		/// <summary>
		/// Nullable and not required; the setter stores any long without checking that a matching
		/// row exists.
		/// </summary>
		private System.Nullable<long> _idbeneficiario;
		[AtributoCampo(
		NomeCampo = "idbeneficiario",
		TipoSql = "int8",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Int64)]

		public System.Nullable<long> idbeneficiario
		{
			get { return this._idbeneficiario;}
			set { 
				OnPropertyChanging("idbeneficiario", this._idbeneficiario, value);
				this._idbeneficiario = value; 
				OnPropertyChanged("idbeneficiario");}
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
		/// The attribute records 11 for this varchar, but the setter keeps any string, so a
		/// 14-character value is held unchanged.
		/// </summary>
		private string _Cpfdep;
		[AtributoCampo(
		NomeCampo = "cpfdep",
		TipoSql = "varchar",
		TamanhoSql = 11,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string cpfDep
		{
			get { return this._Cpfdep;}
			set { 
				OnPropertyChanging("Cpfdep", this._Cpfdep, value);
				this._Cpfdep = value; 
				OnPropertyChanged("Cpfdep");}
		}
		
		/// <summary>
		/// Accepts any int or null; no set of allowed codes is checked.
		/// </summary>
		private System.Nullable<int> _reldep;
		[AtributoCampo(
		NomeCampo = "reldep",
		TipoSql = "int4",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Int32)]

		public System.Nullable<int> relDep
		{
			get { return this._reldep;}
			set { 
				OnPropertyChanging("reldep", this._reldep, value);
				this._reldep = value; 
				OnPropertyChanged("reldep");}
		}
		
		/// <summary>
		/// No trimming, and no check against the recorded length of 30, happens on assignment.
		/// </summary>
		private string _Descrdep;
		[AtributoCampo(
		NomeCampo = "descrdep",
		TipoSql = "varchar",
		TamanhoSql = 30,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string descrDep
		{
			get { return this._Descrdep;}
			set { 
				OnPropertyChanging("Descrdep", this._Descrdep, value);
				this._Descrdep = value; 
				OnPropertyChanged("Descrdep");}
		}
		#endregion
	}
}
