using ValriRex.Foco.Backend.Dados.Entidades;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using ValriRex.Utilitarios.Backend.Funcoes;
using System;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace ValriRex.Foco.Backend.Dados.Repositorios
{
    public class LogRepositorio : ILogRepositorio
    {
        /// <summary>
        /// Persiste um log pós inserção de dados em uma entidade.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="dbContext"></param>
        /// <param name="entity"></param>
        /// <param name="idUsuario"></param>
        /// <exception cref="Exception"></exception>
        public void Insert_Entidade<TEntity>(DbContext dbContext, TEntity entity, int? idUsuario)
        {
            try
            {
                // The upper-cased CLR type name serves as the table label in the log; it is not
                // the mapped table name.
                string descEntity = typeof(TEntity)?.Name?.ToUpper() ?? "";
                DateTime dtLog = DataHora_SemFusoHorario.DataHoraAtual();
                // Read after the caller has saved the entity, so a generated key is present. Keys
                // that are not int are passed through Conversor.ToInt.
                int? chavePrimaria = GetChavePrimaria_Valor(dbContext, entity);

                string descLog = $"Tabela '{descEntity}': novo registro inserido.";

                Log log = new()
                {
                    Data = dtLog,
                    Descricao = descLog,
                    Idusuario = idUsuario,
                    Idorigem = chavePrimaria.ToString(),
                    Descorigem = descEntity
                };

                dbContext.Set<Log>().Add(log);
                // Saving here makes the insert log a separate write from the entity's own
                // SaveChanges.
                dbContext.SaveChanges();
            }
            catch (Exception exe)
            {
                throw Excecao.LancarExcecao(exe);
            }
        }

        /// <summary>
        /// Gera um log pós update de dados em uma entidade.
        /// Caso a entidade anterior seja nula, gera um log de insert.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="dbContext"></param>
        /// <param name="entity_Atual"></param>
        /// <param name="entity_Novo"></param>
        /// <param name="idEntity"></param>
        /// <param name="idUsuario"></param>
        /// <exception cref="Exception"></exception>
        public void Update_Entidade<TEntity>(DbContext dbContext, TEntity entity_Atual, TEntity entity_Novo, int idEntity, int? idUsuario)
        {
            try
            {
                //obtem todos os nomes de propriedades de uma entidade
                string descEntity = typeof(TEntity)?.Name?.ToUpper() ?? "";
                // All public properties are compared, including navigations, whose ToString is
                // usually the type name and so rarely shows up as a change.
                var camposEntidade = typeof(TEntity).GetProperties();

                DateTime dtLog = DataHora_SemFusoHorario.DataHoraAtual();

                foreach (var campo in camposEntidade)
                {
                    //guarda os nomes das propriedades
                    string nomeCampo = (campo?.Name.ToUpper()) ?? "";
                    string? valorCampoNovo = campo?.GetValue(entity_Novo)?.ToString();
                    // With no previous entity, every property with a non-null new value counts as
                    // changed, so each one is logged like a field insertion.
                    string? valorCampoAtual = entity_Atual != null ? campo?.GetValue(entity_Atual)?.ToString() : null;

                    //verifica se o valor da propriedade mudou com a atualização
                    if (valorCampoNovo != valorCampoAtual)
                    {
                        string descValorCampoAtual = "";

                        //devolve a data formatada somente quero queira ser usado no log
                        if (campo?.PropertyType == typeof(DateTime) || campo?.PropertyType == typeof(DateTime?))
                        {
                            // Dates are reformatted only after a difference is found, so a change
                            // in seconds alone still produces a log entry even though both values
                            // display the same.
                            valorCampoNovo = ((DateTime?)campo?.GetValue(entity_Novo))?.ToString("dd/MM/yyyy HH:mm");
                            valorCampoAtual = entity_Atual != null ? ((DateTime?)campo?.GetValue(entity_Atual))?.ToString("dd/MM/yyyy HH:mm") : null;
                        }
                        if (entity_Atual != null)
                        {
                            valorCampoAtual = TrucarTexto(valorCampoAtual, 400);
                            descValorCampoAtual = "de '" + valorCampoAtual + "' ";
                        }

                        valorCampoNovo = TrucarTexto(valorCampoNovo, 400);

                        string descLog = $"Tabela '{descEntity}': " +
                                         $"campo '{nomeCampo}' alterado {descValorCampoAtual}" +
                                         $"para '{valorCampoNovo}'.";
                        // Limits of 400 per value, 1000 for the description and 50 for the origin
                        // name keep the text within the Log columns.
                        descLog = TrucarTexto(descLog, 1000) ?? "";
                        descEntity = TrucarTexto(descEntity, 50) ?? "";

                        Log log = new()
                        {
                            Data = dtLog,
                            Descricao = descLog,
                            Idusuario = idUsuario,
                            Idorigem = idEntity.ToString(),
                            Descorigem = descEntity
                        };

                        // Only added here, not saved; the caller's SaveChanges persists these rows
                        // together with the update.
                        dbContext.Set<Log>().Add(log);
                    }
                }
            }
            catch (Exception exe)
            {
                throw Excecao.LancarExcecao(exe);
            }
        }

        /// <summary>
        /// Faz a trucagem de um texto, seguindo o tamanho máximo informado.
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="tamanhoMaximo"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        private string? TrucarTexto(string? texto, int tamanhoMaximo)
        {
            try
            {
                if(texto?.Length > tamanhoMaximo)
                {
                    // The result stays at the limit exactly; for example, a limit of 400 keeps 397
                    // characters and adds "...". A limit below 3 would throw.
                    return texto?.Substring(0, (tamanhoMaximo - 3)) + "...";
                }
                return texto;
            }
            catch (Exception exe)
            {
                throw Excecao.LancarExcecao(exe);
            }
        }

        /// <summary>
        /// Persiste um log pós deleção de dados em uma entidade.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="dbContext"></param>
        /// <param name="entity"></param>
        /// <param name="idUsuario"></param>
        /// <exception cref="Exception"></exception>
        public void Delete_Entidade<TEntity>(DbContext dbContext, TEntity entity, int? idUsuario)
        {
            try
            {
                string descEntity = typeof(TEntity)?.Name?.ToUpper() ?? "";
                DateTime dtLog = DataHora_SemFusoHorario.DataHoraAtual();
                int? chavePrimaria = GetChavePrimaria_Valor(dbContext, entity);

                string descLog = $"Tabela '{descEntity}': registro deletado.";

                Log log = new()
                {
                    Data = dtLog,
                    Descricao = descLog,
                    Idusuario = idUsuario,
                    Idorigem = chavePrimaria.ToString(),
                    Descorigem = descEntity
                };

                // Not saved here; it relies on the caller's SaveChanges that also performs the
                // delete.
                dbContext.Set<Log>().Add(log);
            }
            catch (Exception exe)
            {
                throw Excecao.LancarExcecao(exe);
            }
        }

        /// <summary>
        /// Método que captura o valor da primary key de uma entidade.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="dbContext"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        private int? GetChavePrimaria_Valor<TEntity>(DbContext dbContext, TEntity entity)
        {
            try
            {
                var primaryKeyProperty = dbContext?.Model?
                                            .FindEntityType(typeof(TEntity))?
                                            .FindPrimaryKey()?
                                            .Properties?
                                            .Select(x => x.Name)
                                            .Single();

                if (primaryKeyProperty != null)
                {
                    //obtem a classe TEntity, e a propriedade do PK, e obtem o valor que tá no campo
                    var tipoEntity = entity?.GetType();
                    var propriedadeId = tipoEntity?.GetProperty(primaryKeyProperty);
                    var valorChavePrimaria = propriedadeId?.GetValue(entity, null);

                    // A null key value gives a null Idorigem, which the log then records as an
                    // empty string.
                    return valorChavePrimaria != null ? Conversor.ToInt(valorChavePrimaria) : null;
                }

                return null;
            }
            catch (Exception exe)
            {
                throw Excecao.LancarExcecao(exe);
            }
        }
    }
}
