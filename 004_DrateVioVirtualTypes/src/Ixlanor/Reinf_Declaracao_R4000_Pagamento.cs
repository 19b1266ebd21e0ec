/*
 * Holds one record with the widest column set of these types. It has the id key, an idbeneficiario
 * value of the same Int64 type as Reinf_Declaracao_R4000_Beneficiario.id, the timestamp pair, the
 * int natrend, free text in ObServ, the date Dtfg, CompFP, three one-character flags, the
 * three-character Paisresidext and eleven decimal amounts. The amounts come in name pairs such as
 * vlrBaseCSLL and vlrCSLL, but no property derives one from another; each is plain storage. Every
 * setter calls OnPropertyChanging with the name, old value and new value, assigns, then calls
 * OnPropertyChanged.
 */
using System;
using DrateVio.Virtual.Types.Ixlanor;

namespace DrateVio.Virtual.Types.Ixlanor
{ 
	/// <summary>
	/// Reinf_Declaracao_R4000_Pagamento.
	/// </summary>
	[Serializable()]
	public class Reinf_Declaracao_R4000_Pagamento: BaseTypes
	{
		/// <summary>
		/// Initialized to 1, the ValorPadrao given in the attribute. The initializer does not go
		/// through the setter, so no change calls are raised for it.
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
			// Both calls run even when value equals the current id, and only between them does the
			// getter switch from the old value to the new one.
			set { 
				OnPropertyChanging("id", this._id, value);
				this._id = value; 
				OnPropertyChanged("id");}
		}
		
		/// <summary>
		/// May be null; the setter stores any long without checking it against a Beneficiario id.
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
		/// Any int or null is accepted; no codes are validated here.
		/// </summary>
		private System.Nullable<int> _natrend;
		[AtributoCampo(
		NomeCampo = "natrend",
		TipoSql = "int4",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Int32)]

		public System.Nullable<int> natrend
		{
			get { return this._natrend;}
			set { 
				OnPropertyChanging("natrend", this._natrend, value);
				this._natrend = value; 
				OnPropertyChanged("natrend");}
		}
		
		/// <summary>
		/// For this varchar the attribute records a length of 0, as it does for the non-string
		/// columns. The setter sets no limit, so text of any length is kept.
		/// </summary>
		private string _ObServ;
		[AtributoCampo(
		NomeCampo = "observ",
		TipoSql = "varchar",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string ObServ
		{
			get { return this._ObServ;}
			set { 
				OnPropertyChanging("ObServ", this._ObServ, value);
				this._ObServ = value; 
				OnPropertyChanged("ObServ");}
		}
		
		/// <summary>
		/// Recorded as date with DbType.Date, but a time part on the assigned DateTime stays in the
		/// field; the setter does not strip it.
		/// </summary>
		private System.Nullable<System.DateTime> _Dtfg;
		[AtributoCampo(
		NomeCampo = "dtfg",
		TipoSql = "date",
		TamanhoSql = 0,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Date)]

		public System.Nullable<System.DateTime> Dtfg
		{
			get { return this._Dtfg;}
			set { 
				OnPropertyChanging("Dtfg", this._Dtfg, value);
				this._Dtfg = value; 
				OnPropertyChanged("Dtfg");}
		}
		
		/// <summary>
		/// Recorded as a varchar of 7; the setter enforces neither that length nor any format.
		/// </summary>
		private string _ComPFp;
		[AtributoCampo(
		NomeCampo = "compfp",
		TipoSql = "varchar",
		TamanhoSql = 7,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string CompFP
		{
			get { return this._ComPFp;}
			set { 
				OnPropertyChanging("ComPFp", this._ComPFp, value);
				this._ComPFp = value; 
				OnPropertyChanged("ComPFp");}
		}
		
		/// <summary>
		/// One of three bpchar flags of length 1, along with indrra and indjud. Any string, longer
		/// ones included, is stored as given.
		/// </summary>
		private string _inddeCTerc;
		[AtributoCampo(
		NomeCampo = "inddecterc",
		TipoSql = "bpchar",
		TamanhoSql = 1,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string IndDecTerc
		{
			get { return this._inddeCTerc;}
			set { 
				OnPropertyChanging("inddeCTerc", this._inddeCTerc, value);
				this._inddeCTerc = value; 
				OnPropertyChanged("inddeCTerc");}
		}
		
		/// <summary>
		/// No relation to vlrtrib or vlrIR is checked: a vlrIR of 500 next to a VlrBruto of 100 is
		/// accepted. Amounts are not rounded to the 2 recorded decimals.
		/// </summary>
		private System.Nullable<decimal> _vlrBruto;
		[AtributoCampo(
		NomeCampo = "vlrbruto",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> VlrBruto
		{
			get { return this._vlrBruto;}
			set { 
				OnPropertyChanging("vlrBruto", this._vlrBruto, value);
				this._vlrBruto = value; 
				OnPropertyChanged("vlrBruto");}
		}
		
		/// <summary>
		/// Stored independently; it is not computed from VlrBruto.
		/// </summary>
		private System.Nullable<decimal> _vlrtrib;
		[AtributoCampo(
		NomeCampo = "vlrtrib",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrtrib
		{
			get { return this._vlrtrib;}
			set { 
				OnPropertyChanging("vlrtrib", this._vlrtrib, value);
				this._vlrtrib = value; 
				OnPropertyChanged("vlrtrib");}
		}
		
		/// <summary>
		/// Set only by assignment; no rate is applied to any other amount to produce it.
		/// </summary>
		private System.Nullable<decimal> _vlrIR;
		[AtributoCampo(
		NomeCampo = "vlrir",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrIR
		{
			get { return this._vlrIR;}
			set { 
				OnPropertyChanging("vlrIR", this._vlrIR, value);
				this._vlrIR = value; 
				OnPropertyChanged("vlrIR");}
		}
		
		/// <summary>
		/// Typed as string; an empty string is kept distinct from null, which the nullable column
		/// also allows.
		/// </summary>
		private string _indrra;
		[AtributoCampo(
		NomeCampo = "indrra",
		TipoSql = "bpchar",
		TamanhoSql = 1,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string indrra
		{
			get { return this._indrra;}
			set { 
				OnPropertyChanging("indrra", this._indrra, value);
				this._indrra = value; 
				OnPropertyChanged("indrra");}
		}
		
		/// <summary>
		/// Like indrra, it accepts any string or null without checking it against a list of flag
		/// values.
		/// </summary>
		private string _indjud;
		[AtributoCampo(
		NomeCampo = "indjud",
		TipoSql = "bpchar",
		TamanhoSql = 1,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string indjud
		{
			get { return this._indjud;}
			set { 
				OnPropertyChanging("indjud", this._indjud, value);
				this._indjud = value; 
				OnPropertyChanged("indjud");}
		}
		
		/// <summary>
		/// Recorded as bpchar of 3, but the setter accepts shorter or longer strings; "AB" is
		/// stored as is, and the setter adds no padding.
		/// </summary>
		private string _Paisresidext;
		[AtributoCampo(
		NomeCampo = "paisresidext",
		TipoSql = "bpchar",
		TamanhoSql = 3,
		PrimaryKey = false,
		Decimais = 0,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.String)]

		public string Paisresidext
		{
			get { return this._Paisresidext;}
			set { 
				OnPropertyChanging("Paisresidext", this._Paisresidext, value);
				this._Paisresidext = value; 
				OnPropertyChanged("Paisresidext");}
		}
		
		/// <summary>
		/// First of the vlrBaseagreg/vlragreg pair. vlragreg is not derived from it, so the two can
		/// be set in any order or left null independently.
		/// </summary>
		private System.Nullable<decimal> _vlrBaseagreg;
		[AtributoCampo(
		NomeCampo = "vlrbaseagreg",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrBaseagreg
		{
			get { return this._vlrBaseagreg;}
			set { 
				OnPropertyChanging("vlrBaseagreg", this._vlrBaseagreg, value);
				this._vlrBaseagreg = value; 
				OnPropertyChanged("vlrBaseagreg");}
		}
		
		/// <summary>
		/// Set directly: even with vlrBaseagreg at 1000.00, this still reads null until assigned.
		/// </summary>
		private System.Nullable<decimal> _vlragreg;
		[AtributoCampo(
		NomeCampo = "vlragreg",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlragreg
		{
			get { return this._vlragreg;}
			set { 
				OnPropertyChanging("vlragreg", this._vlragreg, value);
				this._vlragreg = value; 
				OnPropertyChanged("vlragreg");}
		}
		
		/// <summary>
		/// Independent of vlrCSLL; setting this base does not change or recompute vlrCSLL.
		/// </summary>
		private System.Nullable<decimal> _vlrBaseCSLL;
		[AtributoCampo(
		NomeCampo = "vlrbasecsll",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrBaseCSLL
		{
			get { return this._vlrBaseCSLL;}
			set { 
				OnPropertyChanging("vlrBaseCSLL", this._vlrBaseCSLL, value);
				this._vlrBaseCSLL = value; 
				OnPropertyChanged("vlrBaseCSLL");}
		}
		
		/// <summary>
		/// No check ties it to vlrBaseCSLL; a value larger than its base is accepted.
		/// </summary>
		private System.Nullable<decimal> _vlrCSLL;
		[AtributoCampo(
		NomeCampo = "vlrcsll",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrCSLL
		{
			get { return this._vlrCSLL;}
			set { 
				OnPropertyChanging("vlrCSLL", this._vlrCSLL, value);
				this._vlrCSLL = value; 
				OnPropertyChanged("vlrCSLL");}
		}
		
		/// <summary>
		/// Follows the same pattern as the CSLL pair: vlrBaseCOFINS and vlrCOFINS are stored
		/// separately, with no rounding on assignment.
		/// </summary>
		private System.Nullable<decimal> _vlrBaseCOFINS;
		[AtributoCampo(
		NomeCampo = "vlrbasecofins",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrBaseCOFINS
		{
			get { return this._vlrBaseCOFINS;}
			set { 
				OnPropertyChanging("vlrBaseCOFINS", this._vlrBaseCOFINS, value);
				this._vlrBaseCOFINS = value; 
				OnPropertyChanged("vlrBaseCOFINS");}
		}
		
		/// <summary>
		/// Accepts null even when vlrBaseCOFINS holds a value, since neither property reads the
		/// other.
		/// </summary>
		private System.Nullable<decimal> _vlrCOFINS;
		[AtributoCampo(
		NomeCampo = "vlrcofins",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrCOFINS
		{
			get { return this._vlrCOFINS;}
			set { 
				OnPropertyChanging("vlrCOFINS", this._vlrCOFINS, value);
				this._vlrCOFINS = value; 
				OnPropertyChanged("vlrCOFINS");}
		}
		
		/// <summary>
		/// This is the last base/value pair. Like the others, vlrBasepp and vlrpp each raise their
		/// own change calls only when that property is assigned.
		/// </summary>
		private System.Nullable<decimal> _vlrBasepp;
		[AtributoCampo(
		NomeCampo = "vlrbasepp",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrBasepp
		{
			get { return this._vlrBasepp;}
			set { 
				OnPropertyChanging("vlrBasepp", this._vlrBasepp, value);
				this._vlrBasepp = value; 
				OnPropertyChanged("vlrBasepp");}
		}
		
		/// <summary>
		/// Zero and null are different states here: assigning 0 stores 0 and raises both change
		/// calls, while an unassigned vlrpp stays null.
		/// </summary>
		private System.Nullable<decimal> _vlrpp;
		[AtributoCampo(
		NomeCampo = "vlrpp",
		TipoSql = "numeric",
		TamanhoSql = 15,
		PrimaryKey = false,
		Decimais = 2,
		Obrigatorio = false,
		ValorPadrao = null,
		DbType = System.Data.DbType.Decimal)]

		public System.Nullable<decimal> vlrpp
		{
			get { return this._vlrpp;}
			set { 
				OnPropertyChanging("vlrpp", this._vlrpp, value);
				this._vlrpp = value; 
				OnPropertyChanged("vlrpp");}
		}
		#endregion
	}
}
