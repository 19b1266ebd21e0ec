/*
 * Checks two DrateVioVirtual2 types with xUnit. The first is a simple return that records an error
 * and round-trips through its own Serialize and a plain XmlSerializer. The second is an argument
 * container whose specified flags follow what has been filled in.
 */
using System;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The Types that hold a rule: the DrateVioVirtual2 return written as XML and read back; the send arguments.</summary>
    public class TypesTests
    {
        [Fact]
        public void RetornoSimplesComErroViraXmlEVolta()
        {
            // Sucesso starts true here; after SetMensagem with an exception, the object read back
            // reports false.
            var lRetorno = new RetornoDrateVioVirtual2Simples(true, null);
            lRetorno.SetMensagem("Ao tentar consulta o status de serviço.", new InvalidOperationException("sem conexão"));

            string lXml = lRetorno.Serialize();
            // It is read back with a plain XmlSerializer, so the output of Serialize must be
            // readable by XmlSerializer for this type.
            var lLido = (RetornoDrateVioVirtual2Simples)new System.Xml.Serialization.XmlSerializer(typeof(RetornoDrateVioVirtual2Simples))
                .Deserialize(new System.IO.StringReader(lXml));

            Assert.False(lLido.Sucesso);
            // The description is the context text, then a tab, then the exception message.
            Assert.Equal("Ao tentar consulta o status de serviço.\tsem conexão", lLido.DescricaoRetorno);
        }

        [Fact]
        public void ArgumentosDizemOQueFoiEspecificado()
        {
            var lArgs = new ArgumentContainter(1, 2, DrateVio.Virtual.Types.Enums.TipoDocumento.CTe);
            // A fresh container has none of lote, documento or evento specified; filling each one,
            // even just Evento.Sequencia, turns its flag on.
            Assert.False(lArgs.LoteEspecificado || lArgs.DocumentoEspecificado || lArgs.EventoEspecificado);

            lArgs.PreencheLote(1, 2, DrateVio.Virtual.Types.Enums.TipoDocumento.DocumentoEletronicoLote, "SP", 77);
            lArgs.PreencheDocumento(1, 2, 3, 4, "12345678000199", 0, 1, 500);
            lArgs.Evento.Sequencia = 9;

            Assert.True(lArgs.LoteEspecificado && lArgs.DocumentoEspecificado && lArgs.EventoEspecificado);
            Assert.Equal(77, lArgs.Lote.NumeroLote);
            Assert.Equal("12345678000199", lArgs.Documento.CnpjEmissor);
        }
    }
}
