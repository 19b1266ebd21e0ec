/*
 * Outcome reported in RetSolicImp; the explicit values fix each member's number.
 */
namespace DrateVio.Virtual.Util.Structs.WebRPT
{
    public enum Situacaoprocessamento
    {
        Sucesso = 0,
        Erro = 1
    }
}
