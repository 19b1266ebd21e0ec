/*
 * Maps a fusion integration configuration row that holds grupo, empresa and the web service URL,
 * user and password as text; the setters notify BaseTypes before and after storing.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable()]
	public class Integracaofusion_Configuracao : BaseTypes
	{
		/// <summary>
		/// Required int4 keys; an unset instance holds 0 in both.
		/// </summary>
		private int _Empresa;
		private int _Grupo;
		private string _SenhaWebService;
		private string _UrlWebService;
		private string _UsuarioWebService;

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

		/// <summary>
		/// Optional varchar columns, so the URL, user and password may each be null, and code
		/// reading them must handle null.
		/// </summary>
		[AtributoCampo(NomeCampo = "senhawebservice", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string SenhaWebService
		{
			get { return _SenhaWebService; }
			set
			{
				// The old and new values go to OnPropertyChanging, the same as for every other
				// property here.
				OnPropertyChanging("SenhaWebService", _SenhaWebService, value);
				this._SenhaWebService = value;
				OnPropertyChanged("SenhaWebService");
			}
		}

		[AtributoCampo(NomeCampo = "urlwebservice", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UrlWebService
		{
			get { return _UrlWebService; }
			set
			{
				// Stored as given; the setter does not check that the text is a valid URL.
				OnPropertyChanging("UrlWebService", _UrlWebService, value);
				this._UrlWebService = value;
				OnPropertyChanged("UrlWebService");
			}
		}

		[AtributoCampo(NomeCampo = "usuariowebservice", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UsuarioWebService
		{
			get { return _UsuarioWebService; }
			set
			{
				OnPropertyChanging("UsuarioWebService", _UsuarioWebService, value);
				this._UsuarioWebService = value;
				OnPropertyChanged("UsuarioWebService");
			}
		}
	}
}
