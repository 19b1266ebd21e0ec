/*
 * Keeps a connection passed in by the caller and loads a second connection from configuration the
 * first time InforConnection is read. That second connection is cached for later reads. The
 * Carregar overloads only mark the object as loaded.
 */
using DrateVio.Virtual.OpenAccess;
using System;

namespace DrateVio.Virtual.Services.InforExchange
{
    internal class Configuracao
    {
        [ThreadStatic]
        private PelvivioConnection pelvivioConnection;

        [ThreadStatic]
        private bool carregado = false;

        [ThreadStatic]
        private PelvivioConnection inforConnection;

        public Configuracao(PelvivioConnection pPelvivioConnection)
        {
            this.pelvivioConnection = pPelvivioConnection;
        }

        public PelvivioConnection InforConnection
        {
            get
            {
                // The connection is loaded once and reused on later reads. If LoadFromConfig
                // returns null, the field stays null, this read throws, and the next read tries
                // the lookup again.
                if (inforConnection == null)
                {
                    inforConnection = PelvivioConnectionBase.LoadFromConfig("inforexchange", @"InforExchange\Log\Banco_Integracao");
                }

                if (inforConnection == null)
                {
                    throw new Exception("Não foi possível localizar a entrada \"integracaoinfor\" na sessão ConnectionStrings.");
                }

                return inforConnection;
            }
        }

        public void Carregar()
        {
            this.carregado = true;
        }

        /// <summary>
        /// All three Carregar overloads ignore their arguments and only set carregado to true.
        /// </summary>
        public void Carregar(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            this.carregado = true;
        }

        public void Carregar(int pGrupo, int pEmpresa)
        {
            this.carregado = true;
        }
    }
}
