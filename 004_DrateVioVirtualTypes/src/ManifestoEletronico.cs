using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class ManifestoEletronico : BaseTypes
	{
		private string _QrCodeMDFe;

		[AtributoCampo(NomeCampo = "qrcodemdfe", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string QrCodeMDFe
		{
			get { return _QrCodeMDFe; }
			set
			{
				OnPropertyChanging("QrCodeMDFe", _QrCodeMDFe, value);
				this._QrCodeMDFe = value;
				OnPropertyChanged("QrCodeMDFe");
			}
		}
	}
}
