/*
 * Maps a database row of MDFe data and its keys onto properties for the data layer. The MDFe data
 * is the QR code, issuer UF, environment and access key. Each property carries an AtributoCampo
 * naming its column, SQL type, required flag and DbType. Each setter calls OnPropertyChanging with
 * the name, the old value and the new value, stores the value, then calls OnPropertyChanged with
 * the name, so BaseTypes is told before and after the change. The integer key columns are required
 * and non-nullable, while the text columns and the user, environment and Ixlanor columns are
 * optional.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class ManifestoEletronico : BaseTypes
	{
		/// <summary>
		/// Backing fields; only the setters below write them in this class, so every change passes
		/// through the BaseTypes notifications.
		/// </summary>
		private string _QrCodeMDFe;
		private int _Grupo;
		private int _Empresa;
		private int _Filial;
		private int _Unidade;
		private int _DiferenciadorNumero;
		/// <summary>
		/// Serie and DiferenciadorNumero are non-nullable here, unlike in Manifesto, so an unset
		/// value reads as 0 rather than null.
		/// </summary>
		private int _Serie;
		private int _Numero;
		/// <summary>
		/// These nullable fields match the columns marked Obrigatorio = false; a null here stays
		/// null instead of becoming 0.
		/// </summary>
		private int? _CodigoUsuario;
		private string _UfEmissorMDFe;
		private int? _AmbienteEmissaoMDFe;
		private int? _Ixlanor;
		private string _ChaveAcessoMDFe;

		/// <summary>
		/// Obrigatorio = false on a string column, so QrCodeMDFe may be null; ValorPadrao = null
		/// gives it no default.
		/// </summary>
		[AtributoCampo(NomeCampo = "qrcodemdfe", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string QrCodeMDFe
		{
			get { return _QrCodeMDFe; }
			set
			{
				// The old value is passed while the field still holds it; moving the assignment
				// above this call would hand the new value in both slots.
				OnPropertyChanging("QrCodeMDFe", _QrCodeMDFe, value);
				this._QrCodeMDFe = value;
				// Called only after the field is updated, so anything that reads QrCodeMDFe from
				// here on gets the new value.
				OnPropertyChanged("QrCodeMDFe");
			}
		}

		[AtributoCampo(NomeCampo = "grupo", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Grupo
		{
			get { return _Grupo; }
			set
			{
				// The name literal must match the property name exactly; renaming the property
				// without changing this string would report a different name.
				OnPropertyChanging("Grupo", _Grupo, value);
				this._Grupo = value;
				OnPropertyChanged("Grupo");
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

		[AtributoCampo(NomeCampo = "filial", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Filial
		{
			get { return _Filial; }
			set
			{
				OnPropertyChanging("Filial", _Filial, value);
				this._Filial = value;
				OnPropertyChanged("Filial");
			}
		}

		[AtributoCampo(NomeCampo = "unidade", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Unidade
		{
			get { return _Unidade; }
			set
			{
				OnPropertyChanging("Unidade", _Unidade, value);
				this._Unidade = value;
				OnPropertyChanged("Unidade");
			}
		}

		/// <summary>
		/// Required int4 column; the setter itself does not compare old and new values, so
		/// assigning the same number still runs both notifications.
		/// </summary>
		[AtributoCampo(NomeCampo = "diferenciadornumero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int DiferenciadorNumero
		{
			get { return _DiferenciadorNumero; }
			set
			{
				OnPropertyChanging("DiferenciadorNumero", _DiferenciadorNumero, value);
				this._DiferenciadorNumero = value;
				OnPropertyChanged("DiferenciadorNumero");
			}
		}

		[AtributoCampo(NomeCampo = "serie", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Serie
		{
			get { return _Serie; }
			set
			{
				OnPropertyChanging("Serie", _Serie, value);
				this._Serie = value;
				OnPropertyChanged("Serie");
			}
		}

		[AtributoCampo(NomeCampo = "numero", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Numero
		{
			get { return _Numero; }
			set
			{
				OnPropertyChanging("Numero", _Numero, value);
				this._Numero = value;
				OnPropertyChanged("Numero");
			}
		}

		/// <summary>
		/// Optional column mapped to int?, so a row without a user keeps null here.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigousuario", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? CodigoUsuario
		{
			get { return _CodigoUsuario; }
			set
			{
				OnPropertyChanging("CodigoUsuario", _CodigoUsuario, value);
				this._CodigoUsuario = value;
				OnPropertyChanged("CodigoUsuario");
			}
		}
		[AtributoCampo(NomeCampo = "ufemissormdfe", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UfEmissorMDFe
		{
			get { return _UfEmissorMDFe; }
			set
			{
				OnPropertyChanging("UfEmissorMDFe", _UfEmissorMDFe, value);
				this._UfEmissorMDFe = value;
				OnPropertyChanged("UfEmissorMDFe");
			}
		}

		/// <summary>
		/// Nullable int; the setter checks no range or list of allowed values, so any integer is
		/// stored.
		/// </summary>
		[AtributoCampo(NomeCampo = "ambienteemissaomdfe", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? AmbienteEmissaoMDFe
		{
			get { return _AmbienteEmissaoMDFe; }
			set
			{
				OnPropertyChanging("AmbienteEmissaoMDFe", _AmbienteEmissaoMDFe, value);
				this._AmbienteEmissaoMDFe = value;
				OnPropertyChanged("AmbienteEmissaoMDFe");
			}
		}
		/// <summary>
		/// Same optional int4 mapping and setter order as AmbienteEmissaoMDFe.
		/// </summary>
		[AtributoCampo(NomeCampo = "ixlanor", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? Ixlanor
		{
			get { return _Ixlanor; }
			set
			{
				OnPropertyChanging("Ixlanor", _Ixlanor, value);
				this._Ixlanor = value;
				OnPropertyChanged("Ixlanor");
			}
		}
		[AtributoCampo(NomeCampo = "chaveacessomdfe", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ChaveAcessoMDFe
		{
			get { return _ChaveAcessoMDFe; }
			set
			{
				OnPropertyChanging("ChaveAcessoMDFe", _ChaveAcessoMDFe, value);
				this._ChaveAcessoMDFe = value;
				OnPropertyChanged("ChaveAcessoMDFe");
			}
		}
	}
}
