using System;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The Types that hold a rule: the DrateVioVirtual2 return written as XML and read back.</summary>
    public class TypesTests
    {
        [Fact]
        public void RetornoSimplesComErroViraXmlEVolta()
        {
            var lRetorno = new RetornoDrateVioVirtual2Simples(true, null);
            lRetorno.SetMensagem("Ao tentar consulta o status de serviço.", new InvalidOperationException("sem conexão"));

            string lXml = lRetorno.Serialize();
            var lLido = (RetornoDrateVioVirtual2Simples)new System.Xml.Serialization.XmlSerializer(typeof(RetornoDrateVioVirtual2Simples))
                .Deserialize(new System.IO.StringReader(lXml));

            Assert.False(lLido.Sucesso);
            Assert.Equal("Ao tentar consulta o status de serviço.\tsem conexão", lLido.DescricaoRetorno);
        }
    }
}
