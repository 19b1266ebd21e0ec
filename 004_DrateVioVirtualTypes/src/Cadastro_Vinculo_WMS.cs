/*
 * Holds two optional varchar settings of a registration link for WMS: the form name and the
 * printer name used for volume separation labels. Both setters notify BaseTypes before and after
 * writing the field.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	[Serializable()]
	public class Cadastro_Vinculo_WMS : BaseTypes
	{
		private string _NomeFormularioEtiquetaSeparacaoVolume;
		private string _NomeImpressoraEtiquetaSeparacaoVolume;

		/// <summary>
		/// Not required and nullable, so null is a valid value; nothing in the setter trims or
		/// checks the name.
		/// </summary>
		[AtributoCampo(NomeCampo = "nomeformularioetiquetaseparacaovolume", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeFormularioEtiquetaSeparacaoVolume
		{
			get { return _NomeFormularioEtiquetaSeparacaoVolume; }
			set
			{
				OnPropertyChanging("NomeFormularioEtiquetaSeparacaoVolume", _NomeFormularioEtiquetaSeparacaoVolume, value);
				this._NomeFormularioEtiquetaSeparacaoVolume = value;
				OnPropertyChanged("NomeFormularioEtiquetaSeparacaoVolume");
			}
		}

		[AtributoCampo(NomeCampo = "nomeimpressoraetiquetaseparacaovolume", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeImpressoraEtiquetaSeparacaoVolume
		{
			get { return _NomeImpressoraEtiquetaSeparacaoVolume; }
			set
			{
				// The property name is typed here as a literal, not derived from the property, so
				// a rename must change these strings too.
				OnPropertyChanging("NomeImpressoraEtiquetaSeparacaoVolume", _NomeImpressoraEtiquetaSeparacaoVolume, value);
				this._NomeImpressoraEtiquetaSeparacaoVolume = value;
				OnPropertyChanged("NomeImpressoraEtiquetaSeparacaoVolume");
			}
		}
	}
}
