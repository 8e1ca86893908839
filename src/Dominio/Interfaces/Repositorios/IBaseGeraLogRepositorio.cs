/*
 * Contract for a generic repository whose writes also take the acting user's id as a nullable int.
 * It offers the same reads as IBaseRepositorio plus grouped queries. Update takes the new entity,
 * then the current one, then the key, which is the reverse of the current-then-new order in
 * ILogRepositorio.Update_Entidade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ValriRex.Foco.Backend.Dominio.Filtros;

namespace ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;

/// <summary>
/// Repositório de uma entidade geral que gera log.
/// </summary>
/// <typeparam name="TEntity"></typeparam>
public interface IBaseGeraLogRepositorio<TEntity> where TEntity : class
{
    void Insert(TEntity entity, int? idUsuario);

    /// <summary>
    /// Program.cs passes novo first and atual, the copy it read with AsNoTracking, second, so keep
    /// this order when calling.
    /// </summary>
    void Update(TEntity entity_Novo, TEntity entity_Atual, int id, int? idUsuario);

    void Delete(TEntity entity, int? idUsuario);

    IList<TEntity> Select(Expression<Func<TEntity, bool>> filter = null,
                          Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                          List<string> includeProperties = null);

    /// <summary>
    /// The out parameter forces callers to supply a variable, as Program.cs does with out int
    /// total. The implementation must assign it before returning.
    /// </summary>
    IList<TEntity> Select(out int totalLinhas,
                          Expression<Func<TEntity, bool>> filter = null,
                          Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                          List<string> includeProperties = null,
                          PaginacaoFiltro? paginacaoFiltro = null);

    int SelectCount(Expression<Func<TEntity, bool>> filter = null,
                    List<string> includeProperties = null);

    /// <summary>
    /// Lookup by an int key only, so it fits entities whose key is an integer.
    /// </summary>
    TEntity SelectById(int id);

    TEntity SelectFirst(Expression<Func<TEntity, bool>> filter = null,
                        List<string> includeProperties = null);

    /// <summary>
    /// The key selector and the mapper are delegates, not expression trees, so EF Core cannot turn
    /// them into SQL. Keys are boxed to object, and boxed ints such as years still group by value
    /// equality.
    /// </summary>
    IList<TView> SelectGroupBy<TView>(Expression<Func<TEntity, bool>> filter = null,
                                      Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                                      List<string> includeProperties = null,
                                      Func<TEntity, object>? keySelectorGroupBy = null,
                                      Func<IGrouping<object, TEntity>, TView>? selectorMapGroupBy = null);

    IList<TView> SelectGroupBy<TView>(out int totalLinhas,
                                      Expression<Func<TEntity, bool>> filter = null,
                                      Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                                      List<string> includeProperties = null,
                                      PaginacaoFiltro? paginacaoFiltro = null,
                                      Func<TEntity, object>? keySelectorGroupBy = null,
                                      Func<IGrouping<object, TEntity>, TView>? selectorMapGroupBy = null);
}
