using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dados.Entidades;
using System;

namespace ValriRex.Foco.Backend.Dados.Repositorios
{
    public static class DataAtualRepositorio
    {
        /// <summary>
        /// Devolve a data atual usando a função do MySql.
        /// </summary>
        /// <returns></returns>
        public static DateTime getDataAtual()
        {
            // A new context is created on every call, independent of any injected one, so the time
            // comes from the server's clock and session.
            // Disposing the context also closes the connection it opened, even when the query throws.
            using FocoContext _dbContext = new();

            //faz o comando
            var conecao = _dbContext.Database.GetDbConnection();
            using var comando = conecao.CreateCommand();

            comando.CommandText = "SELECT NOW()";

            conecao.Open();

            // ExecuteScalar returns DBNull rather than null, so the ?? fallback to the local clock
            // applies only when the result is truly null.
            var dataAtual = (DateTime?)comando.ExecuteScalar() ?? DateTime.Now;

            conecao.Close();

            return dataAtual;
        }
    }
}
