/*
 * Holds one record of eight properties, each backed by a private field and tagged with
 * AtributoCampo giving its lowercase column name, SQL type and DbType. Every setter passes the
 * property name, the old value and the new value to OnPropertyChanging, writes the field, then
 * calls OnPropertyChanged with the name. Because of that order, the old value is still in the
 * field while OnPropertyChanging runs. Only Codigo is marked optional; the other seven are
 * required and use non-nullable types.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Trajeto_GerenciadoraRisco : BaseTypes
	{
		/// <summary>
		/// The properties below are the only code in this class that writes these fields, so every
		/// change goes through the notification calls.
		/// </summary>
		private string _Codigo;
		private DateTime _DtAlt;
		private DateTime _DtInc;
		private int _Empresa;
		private int _Grupo;
		private int _Trajeto;
		private int _idGerenciadoraRisco;
		private DateTime _DtIntegracao;

		/// <summary>
		/// Codigo is the one string and the one column with Obrigatorio = false, and it stays null
		/// until assigned.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigo", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Codigo
		{
			get { return _Codigo; }
			set
			{
				// Runs on every assignment, even one that repeats the current value, because the
				// setter makes no equality check first.
				OnPropertyChanging("Codigo", _Codigo, value);
				this._Codigo = value;
				OnPropertyChanged("Codigo");
			}
		}

		/// <summary>
		/// The three timestamp columns map to non-nullable DateTime, so an instance never assigned
		/// here reads DateTime.MinValue rather than null.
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

		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Empresa
		{
			get { return _Empresa; }
			set
			{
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

		[AtributoCampo(NomeCampo = "trajeto", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Trajeto
		{
			get { return _Trajeto; }
			set
			{
				OnPropertyChanging("Trajeto", _Trajeto, value);
				this._Trajeto = value;
				OnPropertyChanged("Trajeto");
			}
		}

		/// <summary>
		/// PrimaryKey is false on this column, as on every attribute in the class.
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

		[AtributoCampo(NomeCampo = "dtintegracao", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime DtIntegracao
		{
			get { return _DtIntegracao; }
			set
			{
				OnPropertyChanging("DtIntegracao", _DtIntegracao, value);
				this._DtIntegracao = value;
				OnPropertyChanged("DtIntegracao");
			}
		}
	}
}
