/*
 * Carries codigoprodutosefaz, the only column this class maps. Its setter notifies before and
 * after storing the value.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types.Ixlanor
{
	[Serializable()]
	public class Gnre_Parametrizacao_NCM : BaseTypes
	{
		private string _CodigoProdutoSEFAZ;

		/// <summary>
		/// TamanhoSql = 0, so the attribute gives no maximum length.
		/// </summary>
		[AtributoCampo(NomeCampo = "codigoprodutosefaz", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string CodigoProdutoSEFAZ
		{
			get { return _CodigoProdutoSEFAZ; }
			set
			{
				OnPropertyChanging("CodigoProdutoSEFAZ", _CodigoProdutoSEFAZ, value);
				this._CodigoProdutoSEFAZ = value;
				OnPropertyChanged("CodigoProdutoSEFAZ");
			}
		}
	}
}
