using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using ValriRex.Foco.Backend.Dados.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace ValriRex.Foco.Backend.Dados.Repositorios
{
    /// <summary>
    /// Base para repositórios de uma entidade geral que gere log.
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public class BaseGeraLogRepositorio<TEntity> : IBaseGeraLogRepositorio<TEntity> where TEntity : class
    {
        /// <summary>
        /// Shared with the log repository, so log rows are added to the same change tracker and
        /// saved by the same SaveChanges as the entity.
        /// </summary>
        protected readonly FocoContext _dbContext;
        protected readonly ILogRepositorio _logRepositorio;
        public BaseGeraLogRepositorio(FocoContext dbContext, ILogRepositorio logRepositorio)
        {
            _dbContext = dbContext;
            _logRepositorio = logRepositorio;
        }

        /// <summary>
        /// Efetua Insert.
        /// </summary>
        /// <param name="entity"></param>
        public void Insert(TEntity entity, int? idUsuario)
        {
            // SaveChanges runs before the log is written so that a store-generated key is already
            // set on the entity when the log reads it; otherwise the log would record the default
            // key value.
            _dbContext.Set<TEntity>().Add(entity);
            _dbContext.SaveChanges();

            // Insert_Entidade calls SaveChanges itself, so the entity and its log row are saved in
            // two separate calls, and a failure here leaves the entity inserted without a log.
            _logRepositorio.Insert_Entidade<TEntity>(_dbContext, entity, idUsuario);
        }

        /// <summary>
        /// Efetua Update.
        /// </summary>
        /// <param name="entity"></param>
        public void Update(TEntity entity_Novo, TEntity entity_Atual, int id, int? idUsuario)
        {
            // The log compares the two instances before the state change, and only adds Log rows
            // without saving; the SaveChanges below persists them together with the update.
            _logRepositorio.Update_Entidade<TEntity>(_dbContext, entity_Atual, entity_Novo, id, idUsuario);

            // An instance with the same key that this context already tracks (entity_Atual read by
            // SelectById, say) is let go, or attaching entity_Novo would throw.
            var entrada = _dbContext.Entry(entity_Novo);
            var rastreada = _dbContext.Set<TEntity>().Local.FindEntryUntyped(entrada.Metadata.FindPrimaryKey()!.Properties.Select(p => entrada.Property(p.Name).CurrentValue));
            if (rastreada != null && rastreada.Entity != entity_Novo)
                rastreada.State = EntityState.Detached;

            // Marking the whole entity Modified writes every column, not only the ones that
            // differ, so entity_Novo must carry all current values, not just the changed ones.
            _dbContext.Entry(entity_Novo).State = EntityState.Modified;
            _dbContext.SaveChanges();
        }

        /// <summary>
        /// Efetua Delete.
        /// </summary>
        /// <param name="entity"></param>
        public void Delete(TEntity entity, int? idUsuario)
        {
            // A null entity is ignored silently, with neither a log nor an error.
            if (entity != null)
            {
                // The log is read while the entity still holds its key; both the Log row and the
                // removal go out in the same SaveChanges.
                _logRepositorio.Delete_Entidade<TEntity>(_dbContext, entity, idUsuario);

                _dbContext.Set<TEntity>().Remove(entity);
                _dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Faz uma consulta no banco que retorna uma lista da entidade.
        /// </summary>
        /// <param name="filter">(Opcional) Condições Where para a consulta.</param>
        /// <param name="orderBy">(Opcional) Ordenação para a consulta.</param>
        /// <param name="includeProperties">(Opcional) Entidades aninhadas que devem vir na consulta.</param>
        /// <returns></returns>
        public IList<TEntity> Select(Expression<Func<TEntity, bool>> filter = null,
                                         Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                                         List<string> includeProperties = null)
        {
            return SelectQueryable(filter, orderBy, includeProperties).ToList();
        }

        /// <summary>
        /// Faz uma consulta no banco que retorna uma lista da entidade, junto a consulta paginada.
        /// </summary>
        /// <param name="totalLinhas">Informa o total de linhas sem a paginação.</param>
        /// <param name="filter">(Opcional) Condições Where para a consulta.</param>
        /// <param name="orderBy">(Opcional) Ordenação para a consulta.</param>
        /// <param name="includeProperties">(Opcional) Entidades aninhadas que devem vir na consulta.</param>
        /// <param name="paginacaoFiltro">(Opcional) Ordenação da consulta.</param>
        /// <returns></returns>
        public IList<TEntity> Select(out int totalLinhas,
                                         Expression<Func<TEntity, bool>> filter = null,
                                         Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                                         List<string> includeProperties = null,
                                         PaginacaoFiltro? paginacaoFiltro = null)
        {
            IQueryable<TEntity> query = SelectQueryable(filter, orderBy, includeProperties);
            // The total is counted after filtering but before Skip and Take, so it reports all
            // matching rows, not just the page.
            query = PaginarQuery(query, out totalLinhas, paginacaoFiltro);
            
            return query.ToList();
        }

        /// <summary>
        /// Faz uma consulta no banco que retorna a quantidade de registros.
        /// </summary>
        /// <param name="filter">(Opcional) Condições Where para a consulta.</param>
        /// <param name="includeProperties">(Opcional) Entidades aninhadas que devem vir na consulta.</param>
        /// <returns></returns>
        public int SelectCount(Expression<Func<TEntity, bool>> filter = null,
                               List<string> includeProperties = null)
        {
            // Includes do not change a plain Count, but they are still passed so that the query is
            // built the same way as in Select.
            return SelectQueryable(filter, null, includeProperties).Count();
        }

        /// <summary>
        /// Faz uma consulta no bando que retorna um registro através da chave primária.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TEntity SelectById(int id)
        {
            // Find looks in the change tracker first and only queries the database on a miss; it
            // returns null when no row has this key. The key must be a single int column.
            return _dbContext.Set<TEntity>().Find(id);
        }

        /// <summary>
        /// Faz uma consulta no banco que retorna a primeira ocorrencia que atenda ao filtro passado.
        /// </summary>
        /// <param name="filter">(Opcional) Condições Where para a consulta.</param>
        /// <param name="includeProperties">(Opcional) Entidades aninhadas que devem vir na consulta.</param>
        /// <returns></returns>
        public TEntity SelectFirst(Expression<Func<TEntity, bool>> filter = null,
                                       List<string> includeProperties = null)
        {
            // Without an orderBy, "first" has no defined order and depends on what the database
            // returns.
            return SelectQueryable(filter, null, includeProperties).FirstOrDefault();
        }

        /// <summary>
        /// Faz uma consulta no banco que retorna uma lista da entidade da TView definida, com um GroupBy forçado em tempo de execução.
        /// </summary>
        /// <typeparam name="TView">ViewModel que você quer que a query retorne, somente com o GroupBy aplicado.</typeparam>
        /// <param name="filter">(Opcional) Condições Where para a consulta.</param>
        /// <param name="orderBy">(Opcional) Ordenação para a consulta.</param>
        /// <param name="includeProperties">(Opcional) Entidades aninhadas que devem vir na consulta.</param>
        /// <param name="keySelectorGroupBy">(Opcional) Seletor de agrupamentos. Ex.: "x => x.Codigo".</param>
        /// <param name="selectorMapGroupBy">(Opcional) Seletor que cria sua viewModel com o GroupBy aplicado. Ex.: "x => x.First()"
        /// <returns></returns>
        public IList<TView> SelectGroupBy<TView>(Expression<Func<TEntity, bool>> filter = null,
                                                        Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                                                        List<string> includeProperties = null,
                                                        Func<TEntity, object>? keySelectorGroupBy = null,
                                                        Func<IGrouping<object, TEntity>, TView>? selectorMapGroupBy = null)
        {
            // Both GroupBy selectors are required, even though their parameters are optional; see
            // SelectQueryableGroupBy.
            return SelectQueryableGroupBy(filter, orderBy, includeProperties, keySelectorGroupBy, selectorMapGroupBy).ToList();
        }

        /// <summary>
        /// Faz uma consulta no banco que retorna uma lista da entidade da TView definida, com um GroupBy forçado em tempo de execução.
        /// </summary>
        /// <typeparam name="TView">ViewModel que você quer que a query retorne, somente com o GroupBy aplicado.</typeparam>
        /// <param name="totalLinhas">Informa o total de linhas sem a paginação.</param>
        /// <param name="filter">(Opcional) Condições Where para a consulta.</param>
        /// <param name="orderBy">(Opcional) Ordenação para a consulta.</param>
        /// <param name="includeProperties">(Opcional) Entidades aninhadas que devem vir na consulta.</param>
        /// <param name="paginacaoFiltro">(Opcional) Ordenação da consulta.</param>
        /// <param name="keySelectorGroupBy">(Opcional) Seletor de agrupamentos. Ex.: "x => x.Codigo".</param>
        /// <param name="selectorMapGroupBy">(Opcional) Seletor que cria sua viewModel com o GroupBy aplicado. Ex.: "x => x.First()"
        /// <returns></returns>
        public IList<TView> SelectGroupBy<TView>(out int totalLinhas,
                                                    Expression<Func<TEntity, bool>> filter = null,
                                                    Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                                                    List<string> includeProperties = null,
                                                    PaginacaoFiltro? paginacaoFiltro = null,
                                                    Func<TEntity, object>? keySelectorGroupBy = null,
                                                    Func<IGrouping<object, TEntity>, TView>? selectorMapGroupBy = null)
        {
            IQueryable<TView> query = SelectQueryableGroupBy(filter, orderBy, includeProperties, keySelectorGroupBy, selectorMapGroupBy);
            // The count and the paging run after the grouping, over groups executed in memory, so
            // totalLinhas counts groups, not entity rows.
            query = PaginarQuery(query, out totalLinhas, paginacaoFiltro);

            return query.ToList();
        }

        #region Operações gerais

        /// <summary>
        /// Método omum a todos os Selects que popula um IQueryable.
        /// Popula um IQueryable de ordem que inclui Joins, filtros ou no caso de nulo é uma consulta pura.
        /// </summary>
        /// <param name="filter">(Opcional) Condições Where para a consulta.</param>
        /// <param name="orderBy">(Opcional) Ordenação para a consulta.</param>
        /// <param name="includeProperties">(Opcional) Entidades aninhadas que devem vir na consulta.</param>
        /// <returns></returns>
        private IQueryable<TEntity> SelectQueryable(Expression<Func<TEntity, bool>> filter = null,
                                                        Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                                                        List<string> includeProperties = null)
        {
            // Steps build on this in a fixed order: includes, then filter, then ordering. orderBy
            // must be applied last because it returns an IOrderedQueryable for the Skip and Take
            // that come after.
            IQueryable<TEntity> query = _dbContext.Set<TEntity>().AsQueryable();

            if (includeProperties != null)
            {
                foreach (var includeProperty in includeProperties)
                {
                    // Each string is a navigation path resolved at run time, so a misspelt name
                    // fails only when the query runs, not at compile time.
                    query = query.Include(includeProperty);
                }
            }
            //WHERE
            if (filter != null)
            {
                query = query.Where(filter);
            }
            //ORDER BY
            if (orderBy != null)
            {
                query = orderBy(query);
            }

            return query;
        }

        /// <summary>
        /// Método omum a todos os Selects que popula somente um IQueryable para uma query com GroupBy.
        /// Popula um IQueryable de ordem que inclui Joins, filtros ou no caso de nulo é uma consulta pura.
        /// Também monta a Lambda que devolve uma query já com o GroupBy.
        /// </summary>
        /// <typeparam name="TView">ViewModel que você quer que a query retorne, somente com o GroupBy aplicado.</typeparam>
        /// <param name="filter">(Opcional) Condições Where para a consulta.</param>
        /// <param name="orderBy">(Opcional) Ordenação para a consulta.</param>
        /// <param name="includeProperties">(Opcional) Entidades aninhadas que devem vir na consulta.</param>
        /// <param name="keySelectorGroupBy">(Opcional) Seletor de agrupamentos. Ex.: "x => x.Codigo".</param>
        /// <param name="selectorMapGroupBy">(Opcional) Seletor que cria sua viewModel com o GroupBy aplicado. Ex.: "x => x.First()"
        /// <returns></returns>
        private IQueryable<TView> SelectQueryableGroupBy<TView>(Expression<Func<TEntity, bool>> filter = null,
                                                                    Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                                                                    List<string> includeProperties = null,
                                                                    Func<TEntity, object>? keySelectorGroupBy = null,
                                                                    Func<IGrouping<object, TEntity>, TView>? selectorMapGroupBy = null)
        {
            // Filter and ordering go to SQL, but the selectors are Func delegates rather than
            // expressions, so GroupBy binds to the enumerable version. The whole filtered set is
            // loaded and grouped in memory.
            var query = SelectQueryable(filter, orderBy, includeProperties);

            if (keySelectorGroupBy != null && selectorMapGroupBy != null)
            {
                // AsQueryable wraps an in-memory sequence, so the later Count, Skip and Take in
                // PaginarQuery also run in memory and do not reach the database.
                return query.GroupBy(keySelectorGroupBy)
                            .Select(selectorMapGroupBy)
                            .AsQueryable();
            }
            else if (keySelectorGroupBy == null)
            {
                // The message names the missing selector; when both are null, keySelectorGroupBy
                // is the one reported.
                throw new NullReferenceException("O parametro 'keySelectorGroupBy' não pode ser nulo em operações com GroupBy.");
            }
            else
            {
                throw new NullReferenceException("O parametro 'selectorMapGroupBy' não pode ser nulo em operações com GroupBy.");
            }
        }

        /// <summary>
        /// Faz operações de paginação em um IQueryable recebido como parâmetro.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query"></param>
        /// <param name="totalLinhas"></param>
        /// <param name="paginacaoFiltro"></param>
        /// <returns></returns>
        private IQueryable<T> PaginarQuery<T>(IQueryable<T> query, out int totalLinhas, PaginacaoFiltro? paginacaoFiltro = null)
        {
            // Count runs as its own query before the page is fetched, so each paged call makes two
            // round trips.
            totalLinhas = query.Count();

            if (paginacaoFiltro != null)
                query = query.Skip(paginacaoFiltro.TamanhoPagina * (paginacaoFiltro.Pagina - 1)).Take(paginacaoFiltro.TamanhoPagina);

            return query;
        }

        #endregion
    }
}
