/*
 * Declares the operations of the Target freight-payment integration: registering, declaring,
 * cancelling, closing and querying a transport operation, making a one-off card payment, and
 * linking or querying a payee's card. Each returns a RetornoWSDrateVio. The Target class
 * implements this by forwarding each call to a version-specific implementation.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using System;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target
{
    public interface ITarget
    {
        RetornoWSDrateVio CadastrarAtualizarOperacaoTransporte();

        RetornoWSDrateVio CancelarOperacaoTransporte(String motivocancelamento);

        RetornoWSDrateVio DeclararOperacaoTransporte(string pIDOperacaoTransporte);

        RetornoWSDrateVio EncerrarOperacaoTransporte();

        RetornoWSDrateVio BuscarOperacaoTransporte();

        RetornoWSDrateVio RealizarPagamentoAvulsoCartao(string comentario);

        RetornoWSDrateVio AssociarSubstituirCartao(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo, String pNumeroCartao);

        RetornoWSDrateVio ConsultarCartaoFavorecido(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo);


    }
}
