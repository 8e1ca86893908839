/*
 * Contract for a generic repository without user ids: Insert, Update and Delete take only the
 * entity. Its reads match those of IBaseGeraLogRepositorio, without the grouped queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ValriRex.Foco.Backend.Dominio.Filtros;

namespace ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;

/// <summary>
/// Repositório de uma entidade geral.
/// </summary>
/// <typeparam name="TEntity"></typeparam>
public interface IBaseRepositorio<TEntity> where TEntity : class
{
    void Insert(TEntity entity);

    /// <summary>
    /// Update takes only the new entity, with no current copy and no key, unlike
    /// IBaseGeraLogRepositorio.Update.
    /// </summary>
    void Update(TEntity entity);

    void Delete(TEntity entity);

    IList<TEntity> Select(Expression<Func<TEntity, bool>> filter = null,
                          Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                          List<string> includeProperties = null);

    /// <summary>
    /// In this paged overload, paginacaoFiltro is optional, and pages count from 1 as
    /// PaginacaoFiltro states.
    /// </summary>
    IList<TEntity> Select(out int totalLinhas,
                          Expression<Func<TEntity, bool>> filter = null,
                          Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                          List<string> includeProperties = null,
                          PaginacaoFiltro? paginacaoFiltro = null);

    int SelectCount(Expression<Func<TEntity, bool>> filter = null,
                    List<string> includeProperties = null);

    TEntity SelectById(int id);

    TEntity SelectFirst(Expression<Func<TEntity, bool>> filter = null,
                        List<string> includeProperties = null);
}
