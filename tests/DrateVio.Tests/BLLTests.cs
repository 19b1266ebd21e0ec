using System;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using Types = DrateVio.Virtual.Types;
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

        [Fact]
        public void DeParaGerenciadoraRisco_CodigoNovoGanhaProximoIdEDepoisEAchado()
        {
            Programa.Sql("delete from gerenciadorarisco_produto where idgerenciadorarisco = 9007");
            try
            {
                var lBll = new GerenciadoraRisco_Produto(Conexao());
                Types.GerenciadoraRisco_Produto lProduto = lBll.SelectByPkGerenciadora("P1", 9007);
                Assert.Equal(0, lProduto.id);

                int lId = lBll.GeraSequencia();
                lProduto.id = lId;
                lProduto.idGerenciadoraRisco = 9007;
                lProduto.CodigoProdutoGerenciadora = "P1";
                lProduto.Descricao = "Eletrônicos";
                lBll.Insert(lProduto);
                Assert.Equal(lId + 1, lBll.GeraSequencia());

                lProduto.Descricao = "Eletroeletrônicos";
                lBll.Update(lProduto);
                Types.GerenciadoraRisco_Produto lAchado = lBll.SelectByPkGerenciadora("P1", 9007);
                Assert.Equal(lId, lAchado.id);
                Assert.Equal("Eletroeletrônicos", lAchado.Descricao);
                Assert.Equal(0, lBll.SelectByPkGerenciadora("P1", 9008).id);
            }
            finally
            {
                Programa.Sql("delete from gerenciadorarisco_produto where idgerenciadorarisco = 9007");
            }
        }
    }
}
