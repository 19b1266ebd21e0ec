/*
 * Picks a concrete Documento from a numeric document-type code and forwards print requests to it.
 * The choice is made once in the constructor and kept in the doc field, and Dispose releases
 * nothing.
 */
using System;

using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Services.FennoNia
{
    /******************************************************************************************/
    public class FennoNia : IDisposable
    {
        private Documento doc;

        public FennoNia(int pTipoDocumento)
        {
            // A code with no matching case leaves doc null, so a later printDocumento call throws
            // NullReferenceException. Code 24 matches the tipoDocumento that Afretamento sets for
            // itself, and 06 is just the integer 6.
            switch (pTipoDocumento)
            {
                case 06: doc = new Conhecimento(); break;
                case 23: doc = new Manifesto(); break;
                case 24: doc = new Afretamento(); break;
                case 142: doc = new ManifestoEletronico(); break;
                case 133: doc = new PagamentoEletronicoFrete(); break;
                case 10: doc = new NotaFiscalServico(); break;
                case 12: doc = new NotaFiscalSaida(); break;
                case 119: doc = new WmsFila(); break;
            }
        }

        public Retorno printDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe, int pTotal)
        {
            // All arguments pass through unchanged, and the chosen document's result is returned
            // as is.
            return doc.printDocumento(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe, pTotal)  ;
        }

        /******************************************************************************************/
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        /******************************************************************************************/
    }
}
