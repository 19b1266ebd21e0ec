/*
 * Holds ServicoVirtualContingencia as an optional varchar column of a BaseTypes row; each
 * assignment, even of an unchanged value, calls OnPropertyChanging with the old and new text,
 * stores it, then calls OnPropertyChanged.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class DocumentoEletronicoContingencia : BaseTypes
	{
		private string _ServicoVirtualContingencia;

		[AtributoCampo(NomeCampo = "servicovirtualcontingencia", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string ServicoVirtualContingencia
		{
			get { return _ServicoVirtualContingencia; }
			set
			{
				OnPropertyChanging("ServicoVirtualContingencia", _ServicoVirtualContingencia, value);
				this._ServicoVirtualContingencia = value;
				OnPropertyChanged("ServicoVirtualContingencia");
			}
		}
	}
}
