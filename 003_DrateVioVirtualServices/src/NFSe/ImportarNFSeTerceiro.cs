using DrateVio.Virtual.BLL.Manutencao;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using System;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// Classe responsável pelo processamento dos dados da NFSe do Serviço.
    /// </summary>
    public class ImportarNFSeTerceiro
    {
        /// <summary>
        /// Atributo interno responsável por conter a conexão com o banco de dados.
        /// </summary>
        PelvivioConnection conexao;

        /// <summary>
        /// Atributo interno responsável por conter os dados da configuração da NFSe.
        /// </summary>
        Configuracao configuracao;

        /// <summary>
        /// Construtor que efetua a conexão com base no objeto de conexão informado.
        /// </summary>
        /// <param name="pConexao">Objeto de conexão com o banco de dados.</param>
        public ImportarNFSeTerceiro(PelvivioConnection pConexao)
        {
            // This class never loads a configuration, and the connection is only passed on to the
            // importer.
            this.conexao = pConexao;
        }

        /// <summary>
        /// Método responsável por transferir as informações da NFSe de um arquivo XML de um tomador para NFSe do Serviço.
        /// </summary>
        /// <param name="pID">Código do ID da tabela de filas/solicitações de importação</param>
        /// <returns>Retorna um objeto padronizado com o retorno da importação.</returns>
        public RetornoNFSe ImportarXMLNFSeTerceiroMigrate(long pID)
        {
            // Pesquisa os dados da fila.
            var filaImportacao = new DrateVio.Virtual.BLL.Manutencao.FilaImportacaoXmlNFSemigrate().Select(pID);
            // A queue ID that does not exist is treated as an error: it throws instead of
            // returning a RetornoNFSe.
            if (!filaImportacao.HasRow)
            {
                // The caller must catch this exception, because no error status is returned for
                // it.
                throw new Exception("Processo Abortado! Registro de solicitação de importação não encontrado.");
            }
            // The import itself is handed to the importer together with the queue record already
            // read.
            var migrste = new MIGRATE_ImportarNFSeTerceiro(conexao, filaImportacao);
            // The same ID is passed again, so the importer gets both the record and its key.
            return migrste.ImportarXMLNFSeTerceiroMigrate(pID);
        }
    }
}
