namespace DrateVio.Virtual.Services.WS.SimConsulta {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nfe.simconsultas.com.br")]
    public class XmlOrginalNFe {
        
        private string chaveAcessoField;
        
        private string chaveNfeField;
        
        private string certificadoBase64Field;
        
        private string certificadoSenhaField;
        
        private bool redirecionarSemCertificadoField;
        
        public string chaveAcesso {
            get {
                return this.chaveAcessoField;
            }
            set {
                this.chaveAcessoField = value;
            }
        }
        
        public string chaveNfe {
            get {
                return this.chaveNfeField;
            }
            set {
                this.chaveNfeField = value;
            }
        }
        
        public string certificadoBase64 {
            get {
                return this.certificadoBase64Field;
            }
            set {
                this.certificadoBase64Field = value;
            }
        }
        
        public string certificadoSenha {
            get {
                return this.certificadoSenhaField;
            }
            set {
                this.certificadoSenhaField = value;
            }
        }
        
        public bool redirecionarSemCertificado {
            get {
                return this.redirecionarSemCertificadoField;
            }
            set {
                this.redirecionarSemCertificadoField = value;
            }
        }
    }
}
