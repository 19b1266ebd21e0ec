/*
 * Holds a risk manager insurance policy as a BaseTypes row: change and inclusion dates, company,
 * group, id, the risk manager it belongs to, and an optional external code, broker, description
 * and insurer. Each property keeps a private backing field. Its setter hands the old and new
 * values to OnPropertyChanging, stores the new one, then calls OnPropertyChanged, so handlers of
 * the first call still see the old state.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class GerenciadoraRisco_Apolice : BaseTypes
	{
		/// <summary>
		/// Both dates are non-nullable DateTime fields and hold DateTime.MinValue until they are
		/// assigned.
		/// </summary>
		private DateTime _DtAlt;
		private DateTime _DtInc;
		private int _Empresa;
		private int _Grupo;
		private int _id;
		private int _idGerenciadoraRisco;
		private string _Codigoexterno;
		private string _Corretora;
		private string _Descricao;
		private string _Seguradora;

		/// <summary>
		/// The dtalt and dtinc columns share the same timestamp mapping; only the column name tells
		/// them apart.
		/// </summary>
		[AtributoCampo(NomeCampo = "dtalt", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtAlt
		{
			get { return _DtAlt; }
			set
			{
				OnPropertyChanging("DtAlt", _DtAlt, value);
				this._DtAlt = value;
				OnPropertyChanged("DtAlt");
			}
		}

		[AtributoCampo(NomeCampo = "dtinc", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtInc
		{
			get { return _DtInc; }
			set
			{
				OnPropertyChanging("DtInc", _DtInc, value);
				this._DtInc = value;
				OnPropertyChanged("DtInc");
			}
		}

		/// <summary>
		/// Empresa and Grupo are required int4 columns held in plain int fields, so a policy that
		/// was never set carries 0 for both.
		/// </summary>
		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Empresa
		{
			get { return _Empresa; }
			set
			{
				// If the field were assigned after the notifications instead, OnPropertyChanged
				// handlers would see the old value.
				OnPropertyChanging("Empresa", _Empresa, value);
				this._Empresa = value;
				OnPropertyChanged("Empresa");
			}
		}

		[AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Grupo
		{
			get { return _Grupo; }
			set
			{
				OnPropertyChanging("Grupo", _Grupo, value);
				this._Grupo = value;
				OnPropertyChanged("Grupo");
			}
		}

		/// <summary>
		/// As in GerenciadoraRisco_Alerta, id is required here but is not flagged as a primary key.
		/// </summary>
		[AtributoCampo(NomeCampo = "id", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int id
		{
			get { return _id; }
			set
			{
				OnPropertyChanging("id", _id, value);
				this._id = value;
				OnPropertyChanged("id");
			}
		}

		/// <summary>
		/// Ties the policy to its risk manager; the column is required, yet an object that was
		/// never set would carry 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "idgerenciadorarisco", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int idGerenciadoraRisco
		{
			get { return _idGerenciadoraRisco; }
			set
			{
				OnPropertyChanging("idGerenciadoraRisco", _idGerenciadoraRisco, value);
				this._idGerenciadoraRisco = value;
				OnPropertyChanged("idGerenciadoraRisco");
			}
		}

		/// <summary>
		/// The four string columns here are all optional varchar with size 0, and each accepts
		/// null.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigoexterno", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Codigoexterno
		{
			get { return _Codigoexterno; }
			set
			{
				OnPropertyChanging("Codigoexterno", _Codigoexterno, value);
				this._Codigoexterno = value;
				OnPropertyChanged("Codigoexterno");
			}
		}

		[AtributoCampo(NomeCampo = "corretora", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Corretora
		{
			get { return _Corretora; }
			set
			{
				OnPropertyChanging("Corretora", _Corretora, value);
				this._Corretora = value;
				OnPropertyChanged("Corretora");
			}
		}

		[AtributoCampo(NomeCampo = "descricao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Descricao
		{
			get { return _Descricao; }
			set
			{
				OnPropertyChanging("Descricao", _Descricao, value);
				this._Descricao = value;
				OnPropertyChanged("Descricao");
			}
		}

		[AtributoCampo(NomeCampo = "seguradora", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Seguradora
		{
			get { return _Seguradora; }
			set
			{
				// Because _Seguradora is read before the assignment, OnPropertyChanging sees the
				// previous insurer.
				OnPropertyChanging("Seguradora", _Seguradora, value);
				this._Seguradora = value;
				OnPropertyChanged("Seguradora");
			}
		}
	}
}
