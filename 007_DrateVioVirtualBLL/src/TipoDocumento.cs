using System;
using Enums = DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The document types (Types.Enums.TipoDocumento) as the services receive them: by code, or
    /// read from an electronic document's access key.
    /// </summary>
    public static class TipoDocumento
    {
        #region Constantes
        public const int NOTAFISCAL = (int)Enums.TipoDocumento.NotaFiscal;
        public const int MANIFESTO = (int)Enums.TipoDocumento.Manifesto;
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// The type of a 44-digit access key, from its model (digits 21 and 22): 55 NF-e, 57 CT-e,
        /// 58 MDF-e. Any other key is refused.
        /// </summary>
        public static Enums.TipoDocumento TipoDocumentoChaveAcesso(string pChaveAcesso)
        {
            string lChave = (pChaveAcesso ?? "").Trim();
            if (lChave.Length != 44)
                throw new ArgumentException(string.Format("Chave de acesso \"{0}\" inválida: deve ter 44 dígitos.", pChaveAcesso));

            switch (lChave.Substring(20, 2))
            {
                case "55":
                    return Enums.TipoDocumento.NotaFiscal;
                case "57":
                    return Enums.TipoDocumento.ConhecimentoEletronico;
                case "58":
                    return Enums.TipoDocumento.ManifestoEletronico;
                default:
                    throw new ArgumentException(string.Format("Modelo {0} da chave de acesso \"{1}\" não é de um documento eletrônico tratado.", lChave.Substring(20, 2), pChaveAcesso));
            }
        }

        /// <summary>The type of code pTipoDocumento; an unknown code is refused.</summary>
        public static Enums.TipoDocumento TipoDocumentoCodigo(int pTipoDocumento)
        {
            if (!Enum.IsDefined(typeof(Enums.TipoDocumento), pTipoDocumento))
                throw new ArgumentException(string.Format("Tipo de documento {0} inválido.", pTipoDocumento));
            return (Enums.TipoDocumento)pTipoDocumento;
        }
        #endregion
    }
}
