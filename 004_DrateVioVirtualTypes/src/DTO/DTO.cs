// The namespace that the DocumentoEletronicoEventoRegistrado DAL imports. No line uses a class of it,
// so it declares none.
namespace DrateVio.Virtual.DTO
{
}
