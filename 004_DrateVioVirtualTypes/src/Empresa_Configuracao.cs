/*
 * Maps one company's settings row. It holds a certificate file as bytes and several varchar
 * values: the certificate password and serial, the proxy address, user and password,
 * URLsimConsultasNFe, URLsimConsultasSincrona, ChaveAcessosim and a text named as a deadline. It
 * also holds a nullable proxy port and one int flag. Each property's AtributoCampo names its
 * column, and each setter reports the old value, the new value and the property name to BaseTypes
 * around the store. Only UtilizarCertificadoDigitalsimConsulta is marked Obrigatorio, and no
 * column is a primary key.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Empresa_Configuracao : BaseTypes
	{
		/// <summary>
		/// Every string and byte[] field starts null, and the port starts as a null int?. The one
		/// exception is _UtilizarCertificadoDigitalsimConsulta, which starts at 0.
		/// </summary>
		private string _CertificadoDigitalSenha;
		private string _ChaveAcessosim;
		private string _EnderecoServidorProxy;
		/// <summary>
		/// Stored as varchar and exposed as a string, so any numeric or time meaning has to be
		/// parsed by the caller.
		/// </summary>
		private string _PrazoCteAguardandoProcessarChaveacesso;
		private string _URLsimConsultasNFe;
		private string _URLsimConsultasSincrona;
		/// <summary>
		/// An int rather than a bool. It is the only column marked Obrigatorio = true, and it reads
		/// 0 on a new instance until set.
		/// </summary>
		private int _UtilizarCertificadoDigitalsimConsulta;
		private string _SenhaServidorProxy;
		private string _UsuarioServidorProxy;
		/// <summary>
		/// Holds the certificate file's raw bytes, kept in the same row as its password and serial
		/// number.
		/// </summary>
		private byte[] _CertificadoDigitalConteudoArquivo;
		private string _NumeroSerialCertificadoDigital;
		/// <summary>
		/// An int? so that a company with no proxy port keeps null instead of 0.
		/// </summary>
		private int? _PortaServidorProxy;

		/// <summary>
		/// Passed between the certificadodigitalsenha column and the property unchanged; the setter
		/// does not alter the value.
		/// </summary>
		[AtributoCampo(NomeCampo = "certificadodigitalsenha", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CertificadoDigitalSenha
		{
			get { return _CertificadoDigitalSenha; }
			set
			{
				// OnPropertyChanging receives the stored value and the incoming one before the
				// field changes. OnPropertyChanged follows once the new value is in place, so code
				// handling that second call reads the new value.
				OnPropertyChanging("CertificadoDigitalSenha", _CertificadoDigitalSenha, value);
				this._CertificadoDigitalSenha = value;
				OnPropertyChanged("CertificadoDigitalSenha");
			}
		}

		[AtributoCampo(NomeCampo = "chaveacessosim", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ChaveAcessosim
		{
			get { return _ChaveAcessosim; }
			set
			{
				OnPropertyChanging("ChaveAcessosim", _ChaveAcessosim, value);
				this._ChaveAcessosim = value;
				OnPropertyChanged("ChaveAcessosim");
			}
		}

		[AtributoCampo(NomeCampo = "enderecoservidorproxy", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string EnderecoServidorProxy
		{
			get { return _EnderecoServidorProxy; }
			set
			{
				OnPropertyChanging("EnderecoServidorProxy", _EnderecoServidorProxy, value);
				this._EnderecoServidorProxy = value;
				OnPropertyChanged("EnderecoServidorProxy");
			}
		}

		[AtributoCampo(NomeCampo = "prazocteaguardandoprocessarchaveacesso", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string PrazoCteAguardandoProcessarChaveacesso
		{
			get { return _PrazoCteAguardandoProcessarChaveacesso; }
			set
			{
				OnPropertyChanging("PrazoCteAguardandoProcessarChaveacesso", _PrazoCteAguardandoProcessarChaveacesso, value);
				this._PrazoCteAguardandoProcessarChaveacesso = value;
				OnPropertyChanged("PrazoCteAguardandoProcessarChaveacesso");
			}
		}

		/// <summary>
		/// URLsimConsultasNFe and URLsimConsultasSincrona are free varchar text; no format is
		/// checked when they are set.
		/// </summary>
		[AtributoCampo(NomeCampo = "urlsimconsultasnfe", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string URLsimConsultasNFe
		{
			get { return _URLsimConsultasNFe; }
			set
			{
				OnPropertyChanging("URLsimConsultasNFe", _URLsimConsultasNFe, value);
				this._URLsimConsultasNFe = value;
				OnPropertyChanged("URLsimConsultasNFe");
			}
		}

		[AtributoCampo(NomeCampo = "urlsimconsultassincrona", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string URLsimConsultasSincrona
		{
			get { return _URLsimConsultasSincrona; }
			set
			{
				OnPropertyChanging("URLsimConsultasSincrona", _URLsimConsultasSincrona, value);
				this._URLsimConsultasSincrona = value;
				OnPropertyChanged("URLsimConsultasSincrona");
			}
		}

		[AtributoCampo(NomeCampo = "utilizarcertificadodigitalsimconsulta", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int UtilizarCertificadoDigitalsimConsulta
		{
			get { return _UtilizarCertificadoDigitalsimConsulta; }
			set
			{
				OnPropertyChanging("UtilizarCertificadoDigitalsimConsulta", _UtilizarCertificadoDigitalsimConsulta, value);
				this._UtilizarCertificadoDigitalsimConsulta = value;
				OnPropertyChanged("UtilizarCertificadoDigitalsimConsulta");
			}
		}

		/// <summary>
		/// The four proxy settings are independent nullable values; nothing here requires them to
		/// be filled together.
		/// </summary>
		[AtributoCampo(NomeCampo = "senhaservidorproxy", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string SenhaServidorProxy
		{
			get { return _SenhaServidorProxy; }
			set
			{
				OnPropertyChanging("SenhaServidorProxy", _SenhaServidorProxy, value);
				this._SenhaServidorProxy = value;
				OnPropertyChanged("SenhaServidorProxy");
			}
		}

		[AtributoCampo(NomeCampo = "usuarioservidorproxy", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string UsuarioServidorProxy
		{
			get { return _UsuarioServidorProxy; }
			set
			{
				OnPropertyChanging("UsuarioServidorProxy", _UsuarioServidorProxy, value);
				this._UsuarioServidorProxy = value;
				OnPropertyChanged("UsuarioServidorProxy");
			}
		}

		/// <summary>
		/// The bytea column maps to DbType.Binary and byte[]. The array is stored by reference, so
		/// later changes to its contents do not pass through this setter.
		/// </summary>
		[AtributoCampo(NomeCampo = "certificadodigitalconteudoarquivo", TipoSql = "bytea", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Binary)]
		public byte[] CertificadoDigitalConteudoArquivo
		{
			get { return _CertificadoDigitalConteudoArquivo; }
			set
			{
				OnPropertyChanging("CertificadoDigitalConteudoArquivo", _CertificadoDigitalConteudoArquivo, value);
				this._CertificadoDigitalConteudoArquivo = value;
				OnPropertyChanged("CertificadoDigitalConteudoArquivo");
			}
		}

		[AtributoCampo(NomeCampo = "numeroserialcertificadodigital", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NumeroSerialCertificadoDigital
		{
			get { return _NumeroSerialCertificadoDigital; }
			set
			{
				OnPropertyChanging("NumeroSerialCertificadoDigital", _NumeroSerialCertificadoDigital, value);
				this._NumeroSerialCertificadoDigital = value;
				OnPropertyChanged("NumeroSerialCertificadoDigital");
			}
		}

		/// <summary>
		/// An int4 column with DbType.Int32 on an int? property, which matches the column being
		/// marked Obrigatorio = false.
		/// </summary>
		[AtributoCampo(NomeCampo = "portaservidorproxy", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? PortaServidorProxy
		{
			get { return _PortaServidorProxy; }
			set
			{
				OnPropertyChanging("PortaServidorProxy", _PortaServidorProxy, value);
				this._PortaServidorProxy = value;
				OnPropertyChanged("PortaServidorProxy");
			}
		}
	}
}
