/*
 * A persisted installment of an electronic freight payment. Each property wraps a private field,
 * raises OnPropertyChanging with the old and new values before storing, then OnPropertyChanged
 * after, and carries an AtributoCampo mapping it to a database column. Grupo, Empresa, Sequencia
 * and SequenciaParcela are all marked primary key and required, so together they name one
 * installment; the administrator's installment id is an optional varchar.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class PagamentoEletronicoFrete_Parcela : BaseTypes
	{
		private string _IdParcelaAdministradora;

		/// <summary>
		/// Obrigatorio false with ValorPadrao null, so this column may be left empty.
		/// </summary>
		[AtributoCampo(NomeCampo = "idparcelaadministradora", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string IdParcelaAdministradora
		{
			get { return _IdParcelaAdministradora; }
			set
			{
				// Raised before the field changes, so the old value is still at hand; after the
				// assignment both arguments would be the new value.
				OnPropertyChanging("IdParcelaAdministradora", _IdParcelaAdministradora, value);
				this._IdParcelaAdministradora = value;
				OnPropertyChanged("IdParcelaAdministradora");
			}
		}

		private int _Grupo;

		/// <summary>
		/// First of the four key columns, int4, required.
		/// </summary>
		[AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		private int _Empresa;

		[AtributoCampo(NomeCampo = "empresa", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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

		private long _Sequencia;

		/// <summary>
		/// int8 and Int64, matching the long Sequencia of PagamentoEletronicoFrete.
		/// </summary>
		[AtributoCampo(NomeCampo = "sequencia", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long Sequencia
		{
			get { return _Sequencia; }
			set
			{
				OnPropertyChanging("Sequencia", _Sequencia, value);
				this._Sequencia = value;
				OnPropertyChanged("Sequencia");
			}
		}

		private int _SequenciaParcela;

		/// <summary>
		/// Fourth key column; installments 1 and 2 of the same PEF share group, company and
		/// sequence and differ only here.
		/// </summary>
		[AtributoCampo(NomeCampo = "sequenciaparcela", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int SequenciaParcela
		{
			get { return _SequenciaParcela; }
			set
			{
				OnPropertyChanging("SequenciaParcela", _SequenciaParcela, value);
				this._SequenciaParcela = value;
				OnPropertyChanged("SequenciaParcela");
			}
		}
	}
}
