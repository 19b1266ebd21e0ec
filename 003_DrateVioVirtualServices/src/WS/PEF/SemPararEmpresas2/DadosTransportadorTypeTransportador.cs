using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2
{
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class DadosTransportadorTypeTransportador
    {
        
        private string cNPJCPFTransportadorField;
        
        private string rNTRCField;
        
        private string nomeTransportadorField;
        
        public string CNPJCPFTransportador
        {
            get
            {
                return this.cNPJCPFTransportadorField;
            }
            set
            {
                this.cNPJCPFTransportadorField = value;
            }
        }
        
        public string RNTRC
        {
            get
            {
                return this.rNTRCField;
            }
            set
            {
                this.rNTRCField = value;
            }
        }
        
        public string NomeTransportador
        {
            get
            {
                return this.nomeTransportadorField;
            }
            set
            {
                this.nomeTransportadorField = value;
            }
        }
    }
}
