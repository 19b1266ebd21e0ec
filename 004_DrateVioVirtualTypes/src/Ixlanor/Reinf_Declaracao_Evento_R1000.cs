/*
 * Holds one record as a serializable entity with thirteen properties, twelve strings and one
 * unsigned integer, each backed by a private field and mapped to a column by AtributoCampo. Each
 * setter calls OnPropertyChanging with the property name, old value and new value, assigns the
 * field, then calls OnPropertyChanged with the name. The setters do no format checks on any
 * string, so each string holds whatever text was assigned, including null or empty.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Reinf_Declaracao_Evento_R1000 : BaseTypes
	{
		private string _ClassificacaoTributaria;
		private string _Cpfctt;
		private string _Emailctt;
		private string _FoneFixoctt;
		private string _Fonecelctt;
		private string _Nomectt;
		private string _Operacao;
		/// <summary>
		/// A uint, so a negative value cannot be assigned and it reads 0 until set; Situacaopj is
		/// the only property in this class whose column is marked required.
		/// </summary>
		private uint _Situacaopj;
		/// <summary>
		/// perFimvalid and perinivalid are plain strings; nothing here compares them or checks
		/// their order or format.
		/// </summary>
		private string _perFimvalid;
		private string _perinivalid;
		private string _inDEscrituracao;
		private string _indaCordoisenMulta;
		private string _inddesoneRacao;

		/// <summary>
		/// Column names are the property names lowercased; for example, inDEscrituracao maps to
		/// indescrituracao and indaCordoisenMulta maps to indacordoisenmulta. The hooks receive the
		/// mixed-case literal instead.
		/// </summary>
		[AtributoCampo(NomeCampo = "classificacaotributaria", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ClassificacaoTributaria
		{
			get { return _ClassificacaoTributaria; }
			set
			{
				// Called before the assignment, so the old value is still in the field when the
				// hook runs. Because the name is a literal, renaming the property means editing
				// this string and the one passed to OnPropertyChanged.
				OnPropertyChanging("ClassificacaoTributaria", _ClassificacaoTributaria, value);
				this._ClassificacaoTributaria = value;
				// Raised after the store; no equality check comes before it, so assigning an
				// identical string still raises both calls.
				OnPropertyChanged("ClassificacaoTributaria");
			}
		}

		[AtributoCampo(NomeCampo = "cpfctt", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Cpfctt
		{
			get { return _Cpfctt; }
			set
			{
				OnPropertyChanging("Cpfctt", _Cpfctt, value);
				this._Cpfctt = value;
				OnPropertyChanged("Cpfctt");
			}
		}

		[AtributoCampo(NomeCampo = "emailctt", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Emailctt
		{
			get { return _Emailctt; }
			set
			{
				OnPropertyChanging("Emailctt", _Emailctt, value);
				this._Emailctt = value;
				OnPropertyChanged("Emailctt");
			}
		}

		[AtributoCampo(NomeCampo = "fonefixoctt", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string FoneFixoctt
		{
			get { return _FoneFixoctt; }
			set
			{
				OnPropertyChanging("FoneFixoctt", _FoneFixoctt, value);
				this._FoneFixoctt = value;
				OnPropertyChanged("FoneFixoctt");
			}
		}

		[AtributoCampo(NomeCampo = "fonecelctt", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Fonecelctt
		{
			get { return _Fonecelctt; }
			set
			{
				OnPropertyChanging("Fonecelctt", _Fonecelctt, value);
				this._Fonecelctt = value;
				OnPropertyChanged("Fonecelctt");
			}
		}

		[AtributoCampo(NomeCampo = "nomectt", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Nomectt
		{
			get { return _Nomectt; }
			set
			{
				OnPropertyChanging("Nomectt", _Nomectt, value);
				this._Nomectt = value;
				OnPropertyChanged("Nomectt");
			}
		}

		/// <summary>
		/// Operacao is free text as far as this class goes; the setter enforces no set of allowed
		/// values.
		/// </summary>
		[AtributoCampo(NomeCampo = "operacao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Operacao
		{
			get { return _Operacao; }
			set
			{
				OnPropertyChanging("Operacao", _Operacao, value);
				this._Operacao = value;
				OnPropertyChanged("Operacao");
			}
		}

		[AtributoCampo(NomeCampo = "situacaopj", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public uint Situacaopj
		{
			get { return _Situacaopj; }
			set
			{
				OnPropertyChanging("Situacaopj", _Situacaopj, value);
				this._Situacaopj = value;
				OnPropertyChanged("Situacaopj");
			}
		}

		[AtributoCampo(NomeCampo = "perfimvalid", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string perFimvalid
		{
			get { return _perFimvalid; }
			set
			{
				OnPropertyChanging("perFimvalid", _perFimvalid, value);
				this._perFimvalid = value;
				OnPropertyChanged("perFimvalid");
			}
		}

		[AtributoCampo(NomeCampo = "perinivalid", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string perinivalid
		{
			get { return _perinivalid; }
			set
			{
				OnPropertyChanging("perinivalid", _perinivalid, value);
				this._perinivalid = value;
				OnPropertyChanged("perinivalid");
			}
		}

		[AtributoCampo(NomeCampo = "indescrituracao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string inDEscrituracao
		{
			get { return _inDEscrituracao; }
			set
			{
				OnPropertyChanging("inDEscrituracao", _inDEscrituracao, value);
				this._inDEscrituracao = value;
				OnPropertyChanged("inDEscrituracao");
			}
		}

		[AtributoCampo(NomeCampo = "indacordoisenmulta", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string indaCordoisenMulta
		{
			get { return _indaCordoisenMulta; }
			set
			{
				OnPropertyChanging("indaCordoisenMulta", _indaCordoisenMulta, value);
				this._indaCordoisenMulta = value;
				OnPropertyChanged("indaCordoisenMulta");
			}
		}

		[AtributoCampo(NomeCampo = "inddesoneracao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string inddesoneRacao
		{
			get { return _inddesoneRacao; }
			set
			{
				OnPropertyChanging("inddesoneRacao", _inddesoneRacao, value);
				this._inddesoneRacao = value;
				OnPropertyChanged("inddesoneRacao");
			}
		}
	}
}
