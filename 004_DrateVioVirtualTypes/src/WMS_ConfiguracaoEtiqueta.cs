/*
 * Both properties are optional varchar columns held as strings, each backed by a private field.
 * Each setter passes the old and new value to OnPropertyChanging before writing and calls
 * OnPropertyChanged after.
 */
using System;
using System.Data;

namespace DrateVio.Virtual.Types
{
	/// <summary>
	/// The unit's printer and form for the WMS volume separation labels (wms_configuracaoetiqueta).
	/// </summary>
	[Serializable()]
	public class WMS_ConfiguracaoEtiqueta : BaseTypes
	{
		private string _NomeImpressoraEtiquetaSeparacaoVolume;
		private string _NomeFormularioEtiquetaSeparacaoVolume;

		/// <summary>
		/// The printer and form names are independent, so assigning one notifies only for that
		/// property, and either may stay null.
		/// </summary>
		[AtributoCampo(NomeCampo = "nomeimpressoraetiquetaseparacaovolume", TipoSql = "varchar", TamanhoSql = 0, PrimaryKey = false, Decimais = 0, Obrigatorio = false, ValorPadrao = null, DbType = DbType.String)]
		public string NomeImpressoraEtiquetaSeparacaoVolume
		{
			get { return _NomeImpressoraEtiquetaSeparacaoVolume; }
			set
			{
				// Receives the current field value as the old value, since the write happens only
				// on the next line.
				OnPropertyChanging("NomeImpressoraEtiquetaSeparacaoVolume", _NomeImpressoraEtiquetaSeparacaoVolume, value);
				this._NomeImpressoraEtiquetaSeparacaoVolume = value;
				OnPropertyChanged("NomeImpressoraEtiquetaSeparacaoVolume");
			}
		}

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
	}
}
