/*
 * Maps a stored web service exchange for the fusion integration: the XML sent, the XML returned, a
 * detailed message, a complement and the operation code, linked by a long idIntegracaofusion. It
 * has the same members as GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml apart from the link,
 * but adds column attributes and BaseTypes notifications on every setter.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Manutencao
{
	[Serializable()]
	public class Integracaofusion_Retornows : BaseTypes
	{
		private string _Complemento;
		/// <summary>
		/// DtAlt and DtInc are required, non-nullable timestamps, so both read DateTime.MinValue
		/// until set.
		/// </summary>
		private DateTime _DtAlt;
		private DateTime _DtInc;
		private string _MensagemRetornodetalhada;
		/// <summary>
		/// The operation code is a required int4; no enum is applied, so any integer is stored.
		/// </summary>
		private int _Operacao;
		private string _XmlEnvio;
		private string _XmlRetorno;
		/// <summary>
		/// The link is held as long (int8), while this row's own id is int (int4).
		/// </summary>
		private long _idIntegracaofusion;
		private int _id;

		[AtributoCampo(NomeCampo = "complemento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string Complemento
		{
			get { return _Complemento; }
			set
			{
				// The old value is reported before the field changes and the name after, the same
				// order as every setter in this class.
				OnPropertyChanging("Complemento", _Complemento, value);
				this._Complemento = value;
				OnPropertyChanged("Complemento");
			}
		}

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

		[AtributoCampo(NomeCampo = "mensagemretornodetalhada", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string MensagemRetornodetalhada
		{
			get { return _MensagemRetornodetalhada; }
			set
			{
				OnPropertyChanging("MensagemRetornodetalhada", _MensagemRetornodetalhada, value);
				this._MensagemRetornodetalhada = value;
				OnPropertyChanged("MensagemRetornodetalhada");
			}
		}

		[AtributoCampo(NomeCampo = "operacao", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int Operacao
		{
			get { return _Operacao; }
			set
			{
				OnPropertyChanging("Operacao", _Operacao, value);
				this._Operacao = value;
				OnPropertyChanged("Operacao");
			}
		}

		/// <summary>
		/// Whole XML documents are kept as strings; the setter applies no length limit and
		/// TamanhoSql is 0.
		/// </summary>
		[AtributoCampo(NomeCampo = "xmlenvio", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string XmlEnvio
		{
			get { return _XmlEnvio; }
			set
			{
				OnPropertyChanging("XmlEnvio", _XmlEnvio, value);
				this._XmlEnvio = value;
				OnPropertyChanged("XmlEnvio");
			}
		}

		[AtributoCampo(NomeCampo = "xmlretorno", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string XmlRetorno
		{
			get { return _XmlRetorno; }
			set
			{
				OnPropertyChanging("XmlRetorno", _XmlRetorno, value);
				this._XmlRetorno = value;
				OnPropertyChanged("XmlRetorno");
			}
		}

		/// <summary>
		/// Required int8 link column; an unset value reads as 0, which the setter does not reject.
		/// </summary>
		[AtributoCampo(NomeCampo = "idintegracaofusion", TipoSql = "int8", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int64)]
		public long idIntegracaofusion
		{
			get { return _idIntegracaofusion; }
			set
			{
				OnPropertyChanging("idIntegracaofusion", _idIntegracaofusion, value);
				this._idIntegracaofusion = value;
				OnPropertyChanged("idIntegracaofusion");
			}
		}

		/// <summary>
		/// Required int4 id with PrimaryKey = false in its attribute, as for every column here.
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
	}
}
