/*
 * Sends the full text of a local file to the DIME validation web service proxy and turns the reply
 * into a RetornoWSDrateVio. The status is kept as text, and each reported error becomes one
 * MensagemRetorno holding its line and message.
 */
using System;
using System.IO;
using DrateVio.Virtual.Types.Interno;

namespace DrateVio.Virtual.Services.Interno
{
    public class DimeSC
    {
        public DimeSC()
        {   }

        public RetornoWSDrateVio Validar(String pArquivo)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();

            Services.br.gov.sc.sef.sathomologa.webservices.ValidadorDime servico = new Services.br.gov.sc.sef.sathomologa.webservices.ValidadorDime();
            // The whole file is read into one string and sent in a single call. A missing or
            // unreadable file makes ReadAllText throw out of Validar before any service call.
            String arquivo = File.ReadAllText(pArquivo);
            Services.br.gov.sc.sef.sathomologa.webservices.DtoRetorno resultado = servico.ValidarDime(arquivo, "");

            retorno.Status = resultado.Status.ToString();
            // Errors are copied in the order the service returned them. Line numbers become
            // strings.
            for (int i = 0; i < resultado.Erros.Length; i++)
            {
                MensagemRetorno msg = new MensagemRetorno(resultado.Erros[i].Linha.ToString(), resultado.Erros[i].Mensagem.ToString());
                retorno.Mensagens.Add(msg);
            }

            return retorno;
        }
    }
}
