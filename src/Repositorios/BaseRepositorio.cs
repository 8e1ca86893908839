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
    /// Base para repositórios de uma entidade geral.
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public class BaseRepositorio<TEntity> : IBaseRepositorio<TEntity> where TEntity : class
    {
        protected readonly FocoContext _dbContext;
        public BaseRepositorio(FocoContext dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Efetua Insert.
        /// </summary>
        /// <param name="entity"></param>
        public void Insert(TEntity entity)
        {
            _dbContext.Set<TEntity>().Add(entity);
            _dbContext.SaveChanges();
        }

        /// <summary>
        /// Efetua Update.
        /// </summary>
        /// <param name="entity"></param>
        public void Update(TEntity entity)
        {
            // An instance with the same key that this context already tracks (read by SelectById,
            // say) is let go, or attaching this one would throw.
            var entrada = _dbContext.Entry(entity);
            var rastreada = _dbContext.Set<TEntity>().Local.FindEntryUntyped(entrada.Metadata.FindPrimaryKey()!.Properties.Select(p => entrada.Property(p.Name).CurrentValue));
            if (rastreada != null && rastreada.Entity != entity)
                rastreada.State = EntityState.Detached;

            // The whole entity is attached as Modified, so every mapped column is written. A
            // detached instance must hold all current values.
            _dbContext.Entry(entity).State = EntityState.Modified;
            _dbContext.SaveChanges();
        }

        /// <summary>
        /// Efetua Delete.
        /// </summary>
        /// <param name="entity"></param>
        public void Delete(TEntity entity)
        {
            // A null entity is ignored; nothing is removed and no error is thrown.
            if(entity != null)
            {
                _dbContext.Set<TEntity>().Remove(entity);
                _dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Método comum a todos os Selects que popula um IQueryable.
        /// Popula um IQueryable de ordem que inclui Joins, filtros ou no caso de nulo é uma consulta pura.
        /// </summary>
        /// <param name="filter">(Opcional) Condições Where para a consulta.</param>
        /// <param name="orderBy">(Opcional) Ordenação para a consulta.</param>
        /// <param name="includeProperties">(Opcional) Entidades aninhadas que devem vir na consulta.</param>
        /// <returns></returns>
        private IQueryable<TEntity> SelectQueryable(Expression<Func<TEntity, bool>>? filter = null,
                                                        Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>>? orderBy = null,
                                                        List<string> includeProperties = null)
        {
            // Same building order as the audited base: includes, then filter, then ordering, so
            // that paging applies to the ordered set.
            IQueryable<TEntity> query = _dbContext.Set<TEntity>().AsQueryable();

            if (includeProperties != null)
            {
                foreach (var includeProperty in includeProperties)
                {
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
            // Counted before Skip and Take, so it is the total of filtered rows across all pages.
            totalLinhas = query.Count();

            if (paginacaoFiltro != null)
                query = query.Skip(paginacaoFiltro.TamanhoPagina * (paginacaoFiltro.Pagina - 1)).Take(paginacaoFiltro.TamanhoPagina);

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
            var query = SelectQueryable(filter, null, includeProperties);

            return query.Count();
        }

        /// <summary>
        /// Faz uma consulta no bando que retorna um registro através da chave primária.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TEntity SelectById(int id)
        {
            // Find checks the tracked entities before querying, and returns null when the key is
            // not found. It only works for a single int key.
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
            var query = SelectQueryable(filter, null, includeProperties);

            // FirstOrDefault returns null when nothing matches; without an ordering, which row
            // comes first is not defined.
            return query.FirstOrDefault();
        }
    }
}
