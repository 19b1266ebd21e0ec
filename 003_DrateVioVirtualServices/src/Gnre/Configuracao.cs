/*
 * Holds the settings for one GNRE integration run. It extends ConfiguracaoIntegracao and
 * implements IConfiguracao. Carregar reads the company's configuration row through
 * BLL.Empresa_Configuracao, copies the certificate serial and any proxy data into the object, and
 * then marks it as loaded. The explicit IConfiguracao members forward to the class's own
 * AmbienteEmissao, UrlWebService, Versao and SerialCertificadoDigital, so callers using the
 * interface and callers using the class see the same values.
 */
using System;

namespace DrateVio.Virtual.Services.Gnre
{
    public class Configuracao :
        Types.ConfiguracaoIntegracao, Types.DrateVioVirtual2.IConfiguracao
    {
        /// <summary>
        /// Given by the constructor and used only for the company query. This class neither opens
        /// nor disposes it.
        /// </summary>
        private OpenAccess.PelvivioConnection conexao;

        public Configuracao(OpenAccess.PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        #region Properties

        /// <summary>
        /// Set to true only by Carregar, after the company load has returned without throwing. It
        /// is never set back to false.
        /// </summary>
        bool carregado;
        public Boolean Carregado
        {
            get { return carregado; }
        }

        
        public Int32 Grupo { get; set; }
        public Int32 Empresa { get; set; }
        public Int32 Filial { get; set; }
        public Int32 Unidade { get; set; }
        public Int32 CodigoIBGEEstado { get; set; }
        public String UF { get; set; }
        public String VersaoProjeto { get; set; }

        public Types.Enums.ServicoDocumentoEletronico ServicoDocumentoEletronico { get; set; }
        public String DiretorioSchema { get; set; }
        public Types.Enums.TipoDocumento TipoDocumento { get; set; }
        public Int32 DiferenciadorNumeroPadrao { get; set; }
        public String CnpjEmissor { get; set; }

        /// <summary>
        /// A proxy counts as configured only when Proxy is non-null, its address is not blank and
        /// its port is above zero. A row with a blank address or a null port never creates a Proxy.
        /// A row with port 0 does create one, but this still reports false.
        /// </summary>
        public Boolean PossuiConfiguracaoProxy
        {
            get { return this.Proxy != null && !String.IsNullOrWhiteSpace(this.Proxy.Endereco) && this.Proxy.Porta > 0; }
        }

        /// <summary>
        /// Fixed at two attempts, whatever the loaded settings say.
        /// </summary>
        public Int32 NumeroTentativasTransmissao
        {
            get { return 2; }
        }

        public Boolean RegistroEvento { get; set; }
        public Int32 Contingencia { get; set; }
        public Int32? ModalidadeContingencia { get; set; }
        public int compactararquivolotenfe { get; set; }
        public String ServicoVirtualContigencia { get; set; }
        #endregion Properties

        /// <summary>
        /// Selects only the certificate serial and the four proxy columns for the given group and
        /// company, and throws when no row exists. If the address is blank or the port is null,
        /// Proxy is left unchanged, so an earlier value survives a reload.
        /// </summary>
        private void CarregarConfiguracaoEmpresa(Int32 pGrupo, Int32 pEmpresa)
        {
            Types.Empresa_Configuracao lEmpresaConfiguracao = new BLL.Empresa_Configuracao(this.conexao)
                .AddColumn(Types.Enums.Columns.Empresa_Configuracao.NumeroSerialCertificadoDigital)
                .AddColumn(Types.Enums.Columns.Empresa_Configuracao.EnderecoServidorProxy)
                .AddColumn(Types.Enums.Columns.Empresa_Configuracao.PortaServidorProxy)
                .AddColumn(Types.Enums.Columns.Empresa_Configuracao.SenhaServidorProxy)
                .AddColumn(Types.Enums.Columns.Empresa_Configuracao.UsuarioServidorProxy)
                .Select(pGrupo, pEmpresa);

            if (!lEmpresaConfiguracao.HasRow)
                throw new Exception(String.Concat("Não foi possível localizar as configurações da empresa ", pEmpresa, "."));

            this.SerialCertificadoDigital = lEmpresaConfiguracao.NumeroSerialCertificadoDigital;

            if (!String.IsNullOrWhiteSpace(lEmpresaConfiguracao.EnderecoServidorProxy))
                if (lEmpresaConfiguracao.PortaServidorProxy.HasValue)
                    this.Proxy = new Util.Structs.ProxySettings(lEmpresaConfiguracao.EnderecoServidorProxy, lEmpresaConfiguracao.PortaServidorProxy.Value, lEmpresaConfiguracao.UsuarioServidorProxy, lEmpresaConfiguracao.SenhaServidorProxy);
        }

        /// <summary>
        /// The flag is set only after the load. If the load throws, Carregado keeps its previous
        /// value. A second call runs the query again and overwrites the serial.
        /// </summary>
        public void Carregar(Int32 pGrupo, Int32 pEmpresa)
        {
            this.CarregarConfiguracaoEmpresa(pGrupo, pEmpresa);
            this.carregado = true;
        }

        #region IConfiguracao Members

        /// <summary>
        /// Explicit interface implementation with no logic of its own: reads and writes pass
        /// straight through to the class member.
        /// </summary>
        Types.Enums.Ambiente Types.DrateVioVirtual2.IConfiguracao.AmbienteEmissao
        {
            get => this.AmbienteEmissao;
            set => this.AmbienteEmissao = value;
        }

        String Types.DrateVioVirtual2.IConfiguracao.UrlWebService
        {
            get => this.UrlWebService;
            set => this.UrlWebService = value;
        }

        String Types.DrateVioVirtual2.IConfiguracao.Versao
        {
            get => this.Versao;
            set => this.Versao = value;
        }

        String Types.DrateVioVirtual2.IConfiguracao.SerialCertificadoDigital
        {
            get => this.SerialCertificadoDigital;
            set => this.SerialCertificadoDigital = value;
        }

        #endregion
    }
}
