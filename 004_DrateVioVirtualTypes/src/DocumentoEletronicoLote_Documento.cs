using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DocumentoEletronicoLote_Documento : BaseTypes
	{
		private int _Grupo;
		private int _Empresa;
		private string _Uf;
		private int _TipoDocumento;
		private long _NumeroLote;
		private int _Sequencia;
		private string _ChaveAcesso;
		private string _CnpjCpfCodigoEmissorDocumento;
		private int _CodigoStatusResposta;
		private string _DescricaoStatusResposta;
		private int? _DiferenciadorNumeroDocumento;
		private int? _FilialDocumento;
		private string _NumeroSequenciaDocumento;
		private string _Observacao;
		private int? _SerieDocumento;
		private int _Situacao;
		private int _TipoProcessamento;
		private int? _UnidadeDocumento;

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

		[AtributoCampo(NomeCampo = "uf", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.String)]
		public string Uf
		{
			get { return _Uf; }
			set
			{
				OnPropertyChanging("Uf", _Uf, value);
				this._Uf = value;
				OnPropertyChanged("Uf");
			}
		}

		[AtributoCampo(NomeCampo = "tipodocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int TipoDocumento
		{
			get { return _TipoDocumento; }
			set
			{
				OnPropertyChanging("TipoDocumento", _TipoDocumento, value);
				this._TipoDocumento = value;
				OnPropertyChanged("TipoDocumento");
			}
		}

		[AtributoCampo(NomeCampo = "numerolote", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long NumeroLote
		{
			get { return _NumeroLote; }
			set
			{
				OnPropertyChanging("NumeroLote", _NumeroLote, value);
				this._NumeroLote = value;
				OnPropertyChanged("NumeroLote");
			}
		}

		[AtributoCampo(NomeCampo = "sequencia", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = true, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Sequencia
		{
			get { return _Sequencia; }
			set
			{
				OnPropertyChanging("Sequencia", _Sequencia, value);
				this._Sequencia = value;
				OnPropertyChanged("Sequencia");
			}
		}

		[AtributoCampo(NomeCampo = "chaveacesso", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ChaveAcesso
		{
			get { return _ChaveAcesso; }
			set
			{
				OnPropertyChanging("ChaveAcesso", _ChaveAcesso, value);
				this._ChaveAcesso = value;
				OnPropertyChanged("ChaveAcesso");
			}
		}

		[AtributoCampo(NomeCampo = "cnpjcpfcodigoemissordocumento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CnpjCpfCodigoEmissorDocumento
		{
			get { return _CnpjCpfCodigoEmissorDocumento; }
			set
			{
				OnPropertyChanging("CnpjCpfCodigoEmissorDocumento", _CnpjCpfCodigoEmissorDocumento, value);
				this._CnpjCpfCodigoEmissorDocumento = value;
				OnPropertyChanged("CnpjCpfCodigoEmissorDocumento");
			}
		}

		[AtributoCampo(NomeCampo = "codigostatusresposta", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int CodigoStatusResposta
		{
			get { return _CodigoStatusResposta; }
			set
			{
				OnPropertyChanging("CodigoStatusResposta", _CodigoStatusResposta, value);
				this._CodigoStatusResposta = value;
				OnPropertyChanged("CodigoStatusResposta");
			}
		}

		[AtributoCampo(NomeCampo = "descricaostatusresposta", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string DescricaoStatusResposta
		{
			get { return _DescricaoStatusResposta; }
			set
			{
				OnPropertyChanging("DescricaoStatusResposta", _DescricaoStatusResposta, value);
				this._DescricaoStatusResposta = value;
				OnPropertyChanged("DescricaoStatusResposta");
			}
		}

		[AtributoCampo(NomeCampo = "diferenciadornumerodocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? DiferenciadorNumeroDocumento
		{
			get { return _DiferenciadorNumeroDocumento; }
			set
			{
				OnPropertyChanging("DiferenciadorNumeroDocumento", _DiferenciadorNumeroDocumento, value);
				this._DiferenciadorNumeroDocumento = value;
				OnPropertyChanged("DiferenciadorNumeroDocumento");
			}
		}

		[AtributoCampo(NomeCampo = "filialdocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? FilialDocumento
		{
			get { return _FilialDocumento; }
			set
			{
				OnPropertyChanging("FilialDocumento", _FilialDocumento, value);
				this._FilialDocumento = value;
				OnPropertyChanged("FilialDocumento");
			}
		}

		[AtributoCampo(NomeCampo = "numerosequenciadocumento", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NumeroSequenciaDocumento
		{
			get { return _NumeroSequenciaDocumento; }
			set
			{
				OnPropertyChanging("NumeroSequenciaDocumento", _NumeroSequenciaDocumento, value);
				this._NumeroSequenciaDocumento = value;
				OnPropertyChanged("NumeroSequenciaDocumento");
			}
		}

		[AtributoCampo(NomeCampo = "observacao", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Observacao
		{
			get { return _Observacao; }
			set
			{
				OnPropertyChanging("Observacao", _Observacao, value);
				this._Observacao = value;
				OnPropertyChanged("Observacao");
			}
		}

		[AtributoCampo(NomeCampo = "seriedocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? SerieDocumento
		{
			get { return _SerieDocumento; }
			set
			{
				OnPropertyChanging("SerieDocumento", _SerieDocumento, value);
				this._SerieDocumento = value;
				OnPropertyChanged("SerieDocumento");
			}
		}

		[AtributoCampo(NomeCampo = "situacao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Situacao
		{
			get { return _Situacao; }
			set
			{
				OnPropertyChanging("Situacao", _Situacao, value);
				this._Situacao = value;
				OnPropertyChanged("Situacao");
			}
		}

		[AtributoCampo(NomeCampo = "tipoprocessamento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int TipoProcessamento
		{
			get { return _TipoProcessamento; }
			set
			{
				OnPropertyChanging("TipoProcessamento", _TipoProcessamento, value);
				this._TipoProcessamento = value;
				OnPropertyChanged("TipoProcessamento");
			}
		}

		[AtributoCampo(NomeCampo = "unidadedocumento", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.Int32)]
		public int? UnidadeDocumento
		{
			get { return _UnidadeDocumento; }
			set
			{
				OnPropertyChanging("UnidadeDocumento", _UnidadeDocumento, value);
				this._UnidadeDocumento = value;
				OnPropertyChanged("UnidadeDocumento");
			}
		}
	}
}
