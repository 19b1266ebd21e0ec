using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DocumentoEletronicoCancelamento : BaseTypes
	{
		private string _XmlEnvio;
		private string _XmlRetornoProcessamento;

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

		[AtributoCampo(NomeCampo = "xmlretornoprocessamento", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string XmlRetornoProcessamento
		{
			get { return _XmlRetornoProcessamento; }
			set
			{
				OnPropertyChanging("XmlRetornoProcessamento", _XmlRetornoProcessamento, value);
				this._XmlRetornoProcessamento = value;
				OnPropertyChanged("XmlRetornoProcessamento");
			}
		}
	}
}
