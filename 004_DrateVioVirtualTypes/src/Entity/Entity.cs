// The namespace that RetornoEnviarPedido imports. No line uses a class of it, so it declares none.
namespace DrateVio.Virtual.Entity
{
}
