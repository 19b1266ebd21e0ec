using System;
using System.Xml.Serialization;
using System.CodeDom;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace DrateVio.Virtual.Services.WS.SolriRa.AtlasConnect
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "AtlasBinding", Namespace = "http://203.0.113.149/soap/Atlas")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SM))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Embarcador))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(VeiculoTipo))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(VeiculoModelo))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(VeiculoMarca))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(VeiculoCor))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(VinculoContrat))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Veiculo))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Rota))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Pgr))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Operacao))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Motorista))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Moeda))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Mercadoria))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(KM))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(EmpresaConsulta))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Alvo))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Cidade))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Logradouro))]

    public class Atlas : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback getLogradouroOperationCompleted;

        private System.Threading.SendOrPostCallback getCidadeOperationCompleted;

        private System.Threading.SendOrPostCallback getAlvoOperationCompleted;

        private System.Threading.SendOrPostCallback getEmpresaConsultaOperationCompleted;

        private System.Threading.SendOrPostCallback getKMOperationCompleted;

        private System.Threading.SendOrPostCallback getMercadoriaOperationCompleted;

        private System.Threading.SendOrPostCallback getMoedaOperationCompleted;

        private System.Threading.SendOrPostCallback getMotoristaOperationCompleted;

        private System.Threading.SendOrPostCallback getOperacaoOperationCompleted;

        private System.Threading.SendOrPostCallback getPgrOperationCompleted;

        private System.Threading.SendOrPostCallback getRotasOperationCompleted;

        private System.Threading.SendOrPostCallback getVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback getVinculoContratOperationCompleted;

        private System.Threading.SendOrPostCallback getVeiculoCarroceriaOperationCompleted;

        private System.Threading.SendOrPostCallback getVeiculoCorOperationCompleted;

        private System.Threading.SendOrPostCallback getVeiculoMarcaOperationCompleted;

        private System.Threading.SendOrPostCallback getVeiculoModeloOperationCompleted;

        private System.Threading.SendOrPostCallback getVeiculoTipoOperationCompleted;

        private System.Threading.SendOrPostCallback getEmbarcadorOperationCompleted;

        private System.Threading.SendOrPostCallback sendMotoristaOperationCompleted;

        private System.Threading.SendOrPostCallback sendVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sendSmOperationCompleted;

        private System.Threading.SendOrPostCallback getSMOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public Atlas()
        {
            this.Url = "http://203.0.113.149/portalatlas/ui/Atlas.php";
            if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true)
                            && (this.useDefaultCredentialsSetExplicitly == false))
                            && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event getLogradouroCompletedEventHandler getLogradouroCompleted;

        public event getCidadeCompletedEventHandler getCidadeCompleted;

        public event getAlvoCompletedEventHandler getAlvoCompleted;

        public event getEmpresaConsultaCompletedEventHandler getEmpresaConsultaCompleted;

        public event getKMCompletedEventHandler getKMCompleted;

        public event getMercadoriaCompletedEventHandler getMercadoriaCompleted;

        public event getMoedaCompletedEventHandler getMoedaCompleted;

        public event getMotoristaCompletedEventHandler getMotoristaCompleted;

        public event getOperacaoCompletedEventHandler getOperacaoCompleted;

        public event getPgrCompletedEventHandler getPgrCompleted;

        public event getRotasCompletedEventHandler getRotasCompleted;

        public event getVeiculoCompletedEventHandler getVeiculoCompleted;

        public event getVinculoContratCompletedEventHandler getVinculoContratCompleted;

        public event getVeiculoCarroceriaCompletedEventHandler getVeiculoCarroceriaCompleted;

        public event getVeiculoCorCompletedEventHandler getVeiculoCorCompleted;

        public event getVeiculoMarcaCompletedEventHandler getVeiculoMarcaCompleted;

        public event getVeiculoModeloCompletedEventHandler getVeiculoModeloCompleted;

        public event getVeiculoTipoCompletedEventHandler getVeiculoTipoCompleted;

        public event getEmbarcadorCompletedEventHandler getEmbarcadorCompleted;

        public event sendMotoristaCompletedEventHandler sendMotoristaCompleted;

        public event sendVeiculoCompletedEventHandler sendVeiculoCompleted;

        public event sendSmCompletedEventHandler sendSmCompleted;

        public event getSMCompletedEventHandler getSMCompleted;

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getLogradouros", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public LogradourosResponse getLogradouro(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((LogradourosResponse)(this.Invoke("getLogradouro", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getLogradouroAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getLogradouroAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getLogradouroAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getLogradouroOperationCompleted == null))
            {
                this.getLogradouroOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLogradouroOperationCompleted);
            }
            this.InvokeAsync("getLogradouro", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getLogradouroOperationCompleted, userState);
        }

        private void OngetLogradouroOperationCompleted(object arg)
        {
            if ((this.getLogradouroCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLogradouroCompleted(this, new getLogradouroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getCidades", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public CidadesResponse getCidade(int cod_cliente, int cod_usuario, string senha_usuario, string uf)
        {
            return ((CidadesResponse)(this.Invoke("getCidade", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario,
                        uf})[0]));
        }

        public void getCidadeAsync(int cod_cliente, int cod_usuario, string senha_usuario, string uf)
        {
            this.getCidadeAsync(cod_cliente, cod_usuario, senha_usuario, uf, null);
        }

        public void getCidadeAsync(int cod_cliente, int cod_usuario, string senha_usuario, string uf, object userState)
        {
            if ((this.getCidadeOperationCompleted == null))
            {
                this.getCidadeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCidadeOperationCompleted);
            }
            this.InvokeAsync("getCidade", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario,
                        uf}, this.getCidadeOperationCompleted, userState);
        }

        private void OngetCidadeOperationCompleted(object arg)
        {
            if ((this.getCidadeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCidadeCompleted(this, new getCidadeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getAlvos", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public AlvosResponse getAlvo(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((AlvosResponse)(this.Invoke("getAlvo", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getAlvoAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getAlvoAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getAlvoAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getAlvoOperationCompleted == null))
            {
                this.getAlvoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAlvoOperationCompleted);
            }
            this.InvokeAsync("getAlvo", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getAlvoOperationCompleted, userState);
        }

        private void OngetAlvoOperationCompleted(object arg)
        {
            if ((this.getAlvoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAlvoCompleted(this, new getAlvoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getEmpresaConsulta", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public EmpresaConsultaResponse getEmpresaConsulta(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((EmpresaConsultaResponse)(this.Invoke("getEmpresaConsulta", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getEmpresaConsultaAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getEmpresaConsultaAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getEmpresaConsultaAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getEmpresaConsultaOperationCompleted == null))
            {
                this.getEmpresaConsultaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmpresaConsultaOperationCompleted);
            }
            this.InvokeAsync("getEmpresaConsulta", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getEmpresaConsultaOperationCompleted, userState);
        }

        private void OngetEmpresaConsultaOperationCompleted(object arg)
        {
            if ((this.getEmpresaConsultaCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmpresaConsultaCompleted(this, new getEmpresaConsultaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getKM", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public getKMResponse getKM(int cod_cliente, int cod_usuario, string senha_usuario, int cod_sm)
        {
            return ((getKMResponse)(this.Invoke("getKM", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario,
                        cod_sm})[0]));
        }

        public void getKMAsync(int cod_cliente, int cod_usuario, string senha_usuario, int cod_sm)
        {
            this.getKMAsync(cod_cliente, cod_usuario, senha_usuario, cod_sm, null);
        }

        public void getKMAsync(int cod_cliente, int cod_usuario, string senha_usuario, int cod_sm, object userState)
        {
            if ((this.getKMOperationCompleted == null))
            {
                this.getKMOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKMOperationCompleted);
            }
            this.InvokeAsync("getKM", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario,
                        cod_sm}, this.getKMOperationCompleted, userState);
        }

        private void OngetKMOperationCompleted(object arg)
        {
            if ((this.getKMCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKMCompleted(this, new getKMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getMercadoria", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public MercadoriaResponse getMercadoria(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((MercadoriaResponse)(this.Invoke("getMercadoria", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getMercadoriaAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getMercadoriaAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getMercadoriaAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getMercadoriaOperationCompleted == null))
            {
                this.getMercadoriaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMercadoriaOperationCompleted);
            }
            this.InvokeAsync("getMercadoria", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getMercadoriaOperationCompleted, userState);
        }

        private void OngetMercadoriaOperationCompleted(object arg)
        {
            if ((this.getMercadoriaCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMercadoriaCompleted(this, new getMercadoriaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getMoeda", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public MoedaResponse getMoeda(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((MoedaResponse)(this.Invoke("getMoeda", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getMoedaAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getMoedaAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getMoedaAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getMoedaOperationCompleted == null))
            {
                this.getMoedaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMoedaOperationCompleted);
            }
            this.InvokeAsync("getMoeda", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getMoedaOperationCompleted, userState);
        }

        private void OngetMoedaOperationCompleted(object arg)
        {
            if ((this.getMoedaCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMoedaCompleted(this, new getMoedaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getMotorista", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public MotoristaResponse getMotorista(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((MotoristaResponse)(this.Invoke("getMotorista", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getMotoristaAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getMotoristaAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getMotoristaAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getMotoristaOperationCompleted == null))
            {
                this.getMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMotoristaOperationCompleted);
            }
            this.InvokeAsync("getMotorista", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getMotoristaOperationCompleted, userState);
        }

        private void OngetMotoristaOperationCompleted(object arg)
        {
            if ((this.getMotoristaCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMotoristaCompleted(this, new getMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getOperacao", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public OperacaoResponse getOperacao(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((OperacaoResponse)(this.Invoke("getOperacao", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getOperacaoAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getOperacaoAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getOperacaoAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getOperacaoOperationCompleted == null))
            {
                this.getOperacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOperacaoOperationCompleted);
            }
            this.InvokeAsync("getOperacao", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getOperacaoOperationCompleted, userState);
        }

        private void OngetOperacaoOperationCompleted(object arg)
        {
            if ((this.getOperacaoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOperacaoCompleted(this, new getOperacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getPgr", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public PgrResponse getPgr(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((PgrResponse)(this.Invoke("getPgr", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getPgrAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getPgrAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getPgrAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getPgrOperationCompleted == null))
            {
                this.getPgrOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPgrOperationCompleted);
            }
            this.InvokeAsync("getPgr", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getPgrOperationCompleted, userState);
        }

        private void OngetPgrOperationCompleted(object arg)
        {
            if ((this.getPgrCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPgrCompleted(this, new getPgrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getRotas", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public RotasResponse getRotas(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((RotasResponse)(this.Invoke("getRotas", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getRotasAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getRotasAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getRotasAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getRotasOperationCompleted == null))
            {
                this.getRotasOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRotasOperationCompleted);
            }
            this.InvokeAsync("getRotas", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getRotasOperationCompleted, userState);
        }

        private void OngetRotasOperationCompleted(object arg)
        {
            if ((this.getRotasCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRotasCompleted(this, new getRotasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getVeiculo", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public VeiculoResponse getVeiculo(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((VeiculoResponse)(this.Invoke("getVeiculo", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getVeiculoAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getVeiculoAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getVeiculoAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getVeiculoOperationCompleted == null))
            {
                this.getVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVeiculoOperationCompleted);
            }
            this.InvokeAsync("getVeiculo", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getVeiculoOperationCompleted, userState);
        }

        private void OngetVeiculoOperationCompleted(object arg)
        {
            if ((this.getVeiculoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVeiculoCompleted(this, new getVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getVinculoContrat", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public VinculoContratResponse getVinculoContrat(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((VinculoContratResponse)(this.Invoke("getVinculoContrat", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getVinculoContratAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getVinculoContratAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getVinculoContratAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getVinculoContratOperationCompleted == null))
            {
                this.getVinculoContratOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVinculoContratOperationCompleted);
            }
            this.InvokeAsync("getVinculoContrat", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getVinculoContratOperationCompleted, userState);
        }

        private void OngetVinculoContratOperationCompleted(object arg)
        {
            if ((this.getVinculoContratCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVinculoContratCompleted(this, new getVinculoContratCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getVinculoContrat", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public VinculoContratResponse getVeiculoCarroceria(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((VinculoContratResponse)(this.Invoke("getVeiculoCarroceria", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getVeiculoCarroceriaAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getVeiculoCarroceriaAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getVeiculoCarroceriaAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getVeiculoCarroceriaOperationCompleted == null))
            {
                this.getVeiculoCarroceriaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVeiculoCarroceriaOperationCompleted);
            }
            this.InvokeAsync("getVeiculoCarroceria", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getVeiculoCarroceriaOperationCompleted, userState);
        }

        private void OngetVeiculoCarroceriaOperationCompleted(object arg)
        {
            if ((this.getVeiculoCarroceriaCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVeiculoCarroceriaCompleted(this, new getVeiculoCarroceriaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getVeiculoCor", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public VeiculoCorResponse getVeiculoCor(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((VeiculoCorResponse)(this.Invoke("getVeiculoCor", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getVeiculoCorAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getVeiculoCorAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getVeiculoCorAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getVeiculoCorOperationCompleted == null))
            {
                this.getVeiculoCorOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVeiculoCorOperationCompleted);
            }
            this.InvokeAsync("getVeiculoCor", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getVeiculoCorOperationCompleted, userState);
        }

        private void OngetVeiculoCorOperationCompleted(object arg)
        {
            if ((this.getVeiculoCorCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVeiculoCorCompleted(this, new getVeiculoCorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getVeiculoMarca", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public VeiculoMarcaResponse getVeiculoMarca(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((VeiculoMarcaResponse)(this.Invoke("getVeiculoMarca", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getVeiculoMarcaAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getVeiculoMarcaAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getVeiculoMarcaAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getVeiculoMarcaOperationCompleted == null))
            {
                this.getVeiculoMarcaOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVeiculoMarcaOperationCompleted);
            }
            this.InvokeAsync("getVeiculoMarca", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getVeiculoMarcaOperationCompleted, userState);
        }

        private void OngetVeiculoMarcaOperationCompleted(object arg)
        {
            if ((this.getVeiculoMarcaCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVeiculoMarcaCompleted(this, new getVeiculoMarcaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getVeiculoModelo", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public VeiculoModeloResponse getVeiculoModelo(int cod_cliente, int cod_usuario, string senha_usuario, string cod_marca)
        {
            return ((VeiculoModeloResponse)(this.Invoke("getVeiculoModelo", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario,
                        cod_marca})[0]));
        }

        public void getVeiculoModeloAsync(int cod_cliente, int cod_usuario, string senha_usuario, string cod_marca)
        {
            this.getVeiculoModeloAsync(cod_cliente, cod_usuario, senha_usuario, cod_marca, null);
        }

        public void getVeiculoModeloAsync(int cod_cliente, int cod_usuario, string senha_usuario, string cod_marca, object userState)
        {
            if ((this.getVeiculoModeloOperationCompleted == null))
            {
                this.getVeiculoModeloOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVeiculoModeloOperationCompleted);
            }
            this.InvokeAsync("getVeiculoModelo", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario,
                        cod_marca}, this.getVeiculoModeloOperationCompleted, userState);
        }

        private void OngetVeiculoModeloOperationCompleted(object arg)
        {
            if ((this.getVeiculoModeloCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVeiculoModeloCompleted(this, new getVeiculoModeloCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getVeiculoTipo", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public VeiculoTipoResponse getVeiculoTipo(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((VeiculoTipoResponse)(this.Invoke("getVeiculoTipo", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getVeiculoTipoAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getVeiculoTipoAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getVeiculoTipoAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getVeiculoTipoOperationCompleted == null))
            {
                this.getVeiculoTipoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVeiculoTipoOperationCompleted);
            }
            this.InvokeAsync("getVeiculoTipo", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getVeiculoTipoOperationCompleted, userState);
        }

        private void OngetVeiculoTipoOperationCompleted(object arg)
        {
            if ((this.getVeiculoTipoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVeiculoTipoCompleted(this, new getVeiculoTipoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getEmbarcador", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public EmbarcadorResponse getEmbarcador(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            return ((EmbarcadorResponse)(this.Invoke("getEmbarcador", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario})[0]));
        }

        public void getEmbarcadorAsync(int cod_cliente, int cod_usuario, string senha_usuario)
        {
            this.getEmbarcadorAsync(cod_cliente, cod_usuario, senha_usuario, null);
        }

        public void getEmbarcadorAsync(int cod_cliente, int cod_usuario, string senha_usuario, object userState)
        {
            if ((this.getEmbarcadorOperationCompleted == null))
            {
                this.getEmbarcadorOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmbarcadorOperationCompleted);
            }
            this.InvokeAsync("getEmbarcador", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario}, this.getEmbarcadorOperationCompleted, userState);
        }

        private void OngetEmbarcadorOperationCompleted(object arg)
        {
            if ((this.getEmbarcadorCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmbarcadorCompleted(this, new getEmbarcadorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#sendMotorista", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public sendMotoristaResponse sendMotorista(int cod_usuario, string senha_usuario, int cod_cliente, parametrosMotorista parametrosMotorista)
        {
            return ((sendMotoristaResponse)(this.Invoke("sendMotorista", new object[] {
                        cod_usuario,
                        senha_usuario,
                        cod_cliente,
                        parametrosMotorista})[0]));
        }

        public void sendMotoristaAsync(int cod_usuario, string senha_usuario, int cod_cliente, parametrosMotorista parametrosMotorista)
        {
            this.sendMotoristaAsync(cod_usuario, senha_usuario, cod_cliente, parametrosMotorista, null);
        }

        public void sendMotoristaAsync(int cod_usuario, string senha_usuario, int cod_cliente, parametrosMotorista parametrosMotorista, object userState)
        {
            if ((this.sendMotoristaOperationCompleted == null))
            {
                this.sendMotoristaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendMotoristaOperationCompleted);
            }
            this.InvokeAsync("sendMotorista", new object[] {
                        cod_usuario,
                        senha_usuario,
                        cod_cliente,
                        parametrosMotorista}, this.sendMotoristaOperationCompleted, userState);
        }

        private void OnsendMotoristaOperationCompleted(object arg)
        {
            if ((this.sendMotoristaCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendMotoristaCompleted(this, new sendMotoristaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#sendVeiculo", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public SendVeiculoResponse sendVeiculo(int cod_usuario, string senha_usuario, int cod_cliente, parametrosVeiculo parametrosVeiculo)
        {
            return ((SendVeiculoResponse)(this.Invoke("sendVeiculo", new object[] {
                        cod_usuario,
                        senha_usuario,
                        cod_cliente,
                        parametrosVeiculo})[0]));
        }

        public void sendVeiculoAsync(int cod_usuario, string senha_usuario, int cod_cliente, parametrosVeiculo parametrosVeiculo)
        {
            this.sendVeiculoAsync(cod_usuario, senha_usuario, cod_cliente, parametrosVeiculo, null);
        }

        public void sendVeiculoAsync(int cod_usuario, string senha_usuario, int cod_cliente, parametrosVeiculo parametrosVeiculo, object userState)
        {
            if ((this.sendVeiculoOperationCompleted == null))
            {
                this.sendVeiculoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendVeiculoOperationCompleted);
            }
            this.InvokeAsync("sendVeiculo", new object[] {
                        cod_usuario,
                        senha_usuario,
                        cod_cliente,
                        parametrosVeiculo}, this.sendVeiculoOperationCompleted, userState);
        }

        private void OnsendVeiculoOperationCompleted(object arg)
        {
            if ((this.sendVeiculoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendVeiculoCompleted(this, new sendVeiculoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#sendSm", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public SendSmResponse sendSm(int cod_usuario, string senha_usuario, int cod_cliente, parametrosSM parametrosSM)
        {
            return ((SendSmResponse)(this.Invoke("sendSm", new object[] {
                        cod_usuario,
                        senha_usuario,
                        cod_cliente,
                        parametrosSM})[0]));
        }

        public void sendSmAsync(int cod_usuario, string senha_usuario, int cod_cliente, parametrosSM parametrosSM)
        {
            this.sendSmAsync(cod_usuario, senha_usuario, cod_cliente, parametrosSM, null);
        }

        public void sendSmAsync(int cod_usuario, string senha_usuario, int cod_cliente, parametrosSM parametrosSM, object userState)
        {
            if ((this.sendSmOperationCompleted == null))
            {
                this.sendSmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendSmOperationCompleted);
            }
            this.InvokeAsync("sendSm", new object[] {
                        cod_usuario,
                        senha_usuario,
                        cod_cliente,
                        parametrosSM}, this.sendSmOperationCompleted, userState);
        }

        private void OnsendSmOperationCompleted(object arg)
        {
            if ((this.sendSmCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendSmCompleted(this, new sendSmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php#getSM", RequestNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php", ResponseNamespace = "http://connect.atlasgr.com.br/portalatlas/ui/Atlas.php")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public getSMResponse getSM(int cod_cliente, int cod_usuario, string senha_usuario, int cod_sm, int cod_interno)
        {
            return ((getSMResponse)(this.Invoke("getSM", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario,
                        cod_sm,
                        cod_interno})[0]));
        }

        public void getSMAsync(int cod_cliente, int cod_usuario, string senha_usuario, int cod_sm, int cod_interno)
        {
            this.getSMAsync(cod_cliente, cod_usuario, senha_usuario, cod_sm, cod_interno, null);
        }

        public void getSMAsync(int cod_cliente, int cod_usuario, string senha_usuario, int cod_sm, int cod_interno, object userState)
        {
            if ((this.getSMOperationCompleted == null))
            {
                this.getSMOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSMOperationCompleted);
            }
            this.InvokeAsync("getSM", new object[] {
                        cod_cliente,
                        cod_usuario,
                        senha_usuario,
                        cod_sm,
                        cod_interno}, this.getSMOperationCompleted, userState);
        }

        private void OngetSMOperationCompleted(object arg)
        {
            if ((this.getSMCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSMCompleted(this, new getSMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (((url == null)
                        || (url == string.Empty)))
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024)
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)))
            {
                return true;
            }
            return false;
        }
    }
}
