/*
 * Holds a risk manager's access settings as a BaseTypes row: an access key column, a platform
 * token with its expiry, a user and password, the id, and the risk manager it belongs to. Each
 * setter passes the old value to OnPropertyChanging, stores the new one, then calls
 * OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class GerenciadoraRisco_Configuracao : BaseTypes
	{
		private string _ChaveAcessoopentech;
		private string _TokenPlataforma;
		/// <summary>
		/// Maps the optional timestamp column to a non-nullable DateTime, so an expiry that was
		/// never set reads DateTime.MinValue.
		/// </summary>
		private DateTime _ValidadeTokenPlataforma;
		private int _id;
		private string _SenhaGerenciadoraRisco;
		private string _UsuarioGerenciadoraRisco;
		private int _idGerenciadoraRisco;

		/// <summary>
		/// An optional varchar access key; null is allowed, and the key stays null until it is set.
		/// </summary>
		[AtributoCampo(NomeCampo = "chaveacessoopentech", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ChaveAcessoopentech
		{
			get { return _ChaveAcessoopentech; }
			set
			{
				// OnPropertyChanging must see the old value, so it runs before the field is
				// assigned.
				OnPropertyChanging("ChaveAcessoopentech", _ChaveAcessoopentech, value);
				this._ChaveAcessoopentech = value;
				OnPropertyChanged("ChaveAcessoopentech");
			}
		}

		/// <summary>
		/// The token and its expiry are separate columns; setting one leaves the other unchanged,
		/// so both must be set to stay in step.
		/// </summary>
		[AtributoCampo(NomeCampo = "tokenplataforma", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string TokenPlataforma
		{
			get { return _TokenPlataforma; }
			set
			{
				OnPropertyChanging("TokenPlataforma", _TokenPlataforma, value);
				this._TokenPlataforma = value;
				OnPropertyChanged("TokenPlataforma");
			}
		}

		[AtributoCampo(NomeCampo = "validadetokenplataforma", TipoSql = "timestamp", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.DateTime)]
		public DateTime ValidadeTokenPlataforma
		{
			get { return _ValidadeTokenPlataforma; }
			set
			{
				OnPropertyChanging("ValidadeTokenPlataforma", _ValidadeTokenPlataforma, value);
				this._ValidadeTokenPlataforma = value;
				OnPropertyChanged("ValidadeTokenPlataforma");
			}
		}

		/// <summary>
		/// Here, unlike in the alert and policy types, id is flagged as the primary key.
		/// </summary>
		[AtributoCampo(NomeCampo = "id", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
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
		/// User and password are optional varchar columns, and either one may be null.
		/// </summary>
		[AtributoCampo(NomeCampo = "senhagerenciadorarisco", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string SenhaGerenciadoraRisco
		{
			get { return _SenhaGerenciadoraRisco; }
			set
			{
				OnPropertyChanging("SenhaGerenciadoraRisco", _SenhaGerenciadoraRisco, value);
				this._SenhaGerenciadoraRisco = value;
				OnPropertyChanged("SenhaGerenciadoraRisco");
			}
		}

		[AtributoCampo(NomeCampo = "usuariogerenciadorarisco", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UsuarioGerenciadoraRisco
		{
			get { return _UsuarioGerenciadoraRisco; }
			set
			{
				OnPropertyChanging("UsuarioGerenciadoraRisco", _UsuarioGerenciadoraRisco, value);
				this._UsuarioGerenciadoraRisco = value;
				OnPropertyChanged("UsuarioGerenciadoraRisco");
			}
		}

		/// <summary>
		/// A required link to the owning risk manager, kept separate from the primary key id.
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
	}
}
