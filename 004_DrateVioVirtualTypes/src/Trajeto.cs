/*
 * A route between an origin and a destination, each given by country, state and city, plus a code
 * and a description, mapped to database columns through AtributoCampo. Every setter passes the old
 * and new value to OnPropertyChanging before it assigns the field, then calls OnPropertyChanged,
 * so the BaseTypes notifications wrap each change. Only codigo is required; all other columns are
 * optional varchar.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Trajeto : BaseTypes
	{
		/// <summary>
		/// Backing fields, assigned in the setters between the two notifications.
		/// </summary>
		private int _Codigo;
		private string _PaisDestino;
		private string _PaisOrigem;
		private string _UfDestino;
		private string _UfOrigem;
		private string _CidadeDestino;
		private string _CidadeOrigem;
		private string _Descricao;

		/// <summary>
		/// A required int; PrimaryKey is false even here, and an unset value is 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Codigo
		{
			get { return _Codigo; }
			set
			{
				// The old value is passed before the assignment, so handlers can compare it with
				// the new value.
				OnPropertyChanging("Codigo", _Codigo, value);
				this._Codigo = value;
				// Raised only after the field holds the new value.
				OnPropertyChanged("Codigo");
			}
		}

		/// <summary>
		/// An optional varchar; the setter stores a null as given.
		/// </summary>
		[AtributoCampo(NomeCampo = "paisdestino", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string PaisDestino
		{
			get { return _PaisDestino; }
			set
			{
				OnPropertyChanging("PaisDestino", _PaisDestino, value);
				this._PaisDestino = value;
				OnPropertyChanged("PaisDestino");
			}
		}

		[AtributoCampo(NomeCampo = "paisorigem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string PaisOrigem
		{
			get { return _PaisOrigem; }
			set
			{
				OnPropertyChanging("PaisOrigem", _PaisOrigem, value);
				this._PaisOrigem = value;
				OnPropertyChanged("PaisOrigem");
			}
		}

		[AtributoCampo(NomeCampo = "ufdestino", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UfDestino
		{
			get { return _UfDestino; }
			set
			{
				OnPropertyChanging("UfDestino", _UfDestino, value);
				this._UfDestino = value;
				OnPropertyChanged("UfDestino");
			}
		}

		/// <summary>
		/// The origin fields mirror the destination ones, with the same column type and the same
		/// optional rule.
		/// </summary>
		[AtributoCampo(NomeCampo = "uforigem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UfOrigem
		{
			get { return _UfOrigem; }
			set
			{
				OnPropertyChanging("UfOrigem", _UfOrigem, value);
				this._UfOrigem = value;
				OnPropertyChanged("UfOrigem");
			}
		}

		/// <summary>
		/// Column names are the property names in lowercase, so CidadeDestino maps to
		/// cidadedestino.
		/// </summary>
		[AtributoCampo(NomeCampo = "cidadedestino", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CidadeDestino
		{
			get { return _CidadeDestino; }
			set
			{
				OnPropertyChanging("CidadeDestino", _CidadeDestino, value);
				this._CidadeDestino = value;
				OnPropertyChanged("CidadeDestino");
			}
		}

		[AtributoCampo(NomeCampo = "cidadeorigem", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CidadeOrigem
		{
			get { return _CidadeOrigem; }
			set
			{
				OnPropertyChanging("CidadeOrigem", _CidadeOrigem, value);
				this._CidadeOrigem = value;
				OnPropertyChanged("CidadeOrigem");
			}
		}

		/// <summary>
		/// Descricao is free text and optional, like the place columns.
		/// </summary>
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
	}
}
