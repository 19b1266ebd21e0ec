using System;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The business layer (007) on the program's database; its rows use grupo 9007.</summary>
    [Collection("Programa")]
    public class BLLTests
    {
        private static PelvivioConnection Conexao()
        {
            return new PelvivioConnection("Npgsql", Programa.ConnectionString);
        }

        [Fact]
        public void VerificaChaveAcesso_SoAChaveDaEmpresaPassa()
        {
            Programa.Sql("delete from chaveacessows where grupo = 9007");
            Programa.Sql("insert into chaveacessows (grupo, empresa, chave) values (9007, 1, 'chave-9007-1')");
            try
            {
                Assert.True(Valida.VerificaChaveAcesso(Conexao(), 9007, 1, "chave-9007-1"));
                Assert.Throws<UnauthorizedAccessException>(() => Valida.VerificaChaveAcesso(Conexao(), 9007, 1, "outra"));
                Assert.Throws<UnauthorizedAccessException>(() => Valida.VerificaChaveAcesso(Conexao(), 9007, 1, null));
                Assert.Throws<UnauthorizedAccessException>(() => Valida.VerificaChaveAcesso(Conexao(), 9007, 2, "chave-9007-1"));
            }
            finally
            {
                Programa.Sql("delete from chaveacessows where grupo = 9007");
            }
        }

        [Fact]
        public void TentaConectar_BancoInexistenteFalha()
        {
            Generico.TentaConectar(Conexao());
            Assert.ThrowsAny<Exception>(() => Generico.TentaConectar(new PelvivioConnection("Npgsql", Programa.ConnectionString.Replace("Database=", "Database=naoexiste_"))));
        }
    }
}
