/*
 * Holds one state configuration flag, the required int4 column compactararquivolotenfe, as a
 * BaseTypes row whose setter reports each change.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Estado_Configuracao : BaseTypes
	{
		private int _CompacTarArquivoLoteNFe;

		[AtributoCampo(NomeCampo = "compactararquivolotenfe", TipoSql = "int4", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = true, ValorPadrao = null, DbType = DbType.Int32)]
		public int CompacTarArquivoLoteNFe
		{
			get { return _CompacTarArquivoLoteNFe; }
			set
			{
				// OnPropertyChanging receives the old value, so it must run before the field is
				// overwritten.
				OnPropertyChanging("CompacTarArquivoLoteNFe", _CompacTarArquivoLoteNFe, value);
				this._CompacTarArquivoLoteNFe = value;
				OnPropertyChanged("CompacTarArquivoLoteNFe");
			}
		}
	}
}
