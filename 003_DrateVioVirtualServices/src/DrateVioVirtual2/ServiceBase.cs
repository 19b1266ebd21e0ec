using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Base of the electronic fiscal document services (NF-e, CT-e, MDF-e): the document type, the
    /// send and return services, the configuration loaded for them, and the transmission through
    /// the Transmitir handler, tried up to Configuracao.NumeroTentativasTransmissao times.
    /// </summary>
    public abstract class ServiceBase : BLL.BaseBLL
    {
        #region Propriedades
        public Types.Enums.TipoDocumento TipoDocumento { get; set; }
        public Types.Enums.ServicoDocumentoEletronico ServicoEnvio { get; set; }
        public Types.Enums.ServicoDocumentoEletronico ServicoRetorno { get; set; }
        public Configuracao Configuracao { get; set; }

        /// <summary>When set, a failed transmission in production with contingency on tries the contingency service.</summary>
        public bool VerificarContingenciaHabilitadaDesabilitado { get; set; }
        #endregion

        #region Construtores
        protected ServiceBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Configuracao = new Configuracao(pConexao);
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Raises pTransmitir with pArgs. A handler that throws is called again until the tries run
        /// out; the last failure reaches the caller as the handler threw it.
        /// </summary>
        protected void TentarTransmitir(Delegate pTransmitir, TransmitirXmlSefazEventArgs pArgs)
        {
            for (int lTentativa = 1; ; lTentativa++)
            {
                try
                {
                    pTransmitir.DynamicInvoke(pArgs);
                    return;
                }
                catch (TargetInvocationException ex)
                {
                    if (lTentativa >= this.Configuracao.NumeroTentativasTransmissao)
                        ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    this.Conexao.WriteLineLog(string.Format("Tentativa {0} de transmissão falhou: {1}", lTentativa, ex.InnerException.Message), TipoMensagemLog.Erro);
                }
            }
        }

        /// <summary>
        /// pXmlEnvio checked against the authority's schema (an XmlException with the errors), then
        /// transmitted through pTransmitir (TentarTransmitir); the authority's answer.
        /// </summary>
        protected System.Xml.XmlDocument ValidarTransmitir(Delegate pTransmitir, System.Security.Cryptography.X509Certificates.X509Certificate2 pCertificado, System.Xml.XmlDocument pXmlEnvio)
        {
            using (var lValida = new BLL.DrateVioVirtual2.ValidaDocumento(this.Conexao))
            {
                string lErroSchema = lValida.ValidarSchema(pXmlEnvio, this.TipoDocumento, this.Configuracao);
                if (!string.IsNullOrEmpty(lErroSchema))
                    throw new System.Xml.XmlException(lErroSchema);
            }
            var lArgs = new TransmitirXmlSefazEventArgs(pCertificado, pXmlEnvio, this.Configuracao);
            this.TentarTransmitir(pTransmitir, lArgs);
            return lArgs.XmlResposta;
        }
        #endregion
    }
}
