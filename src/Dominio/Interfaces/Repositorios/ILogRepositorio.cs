using Microsoft.EntityFrameworkCore;

namespace ValriRex.Foco.Backend.Dominio.Interfaces.Repositorios;

/// <summary>
/// Grava as linhas de LOG das alterações feitas numa entidade.
/// </summary>
public interface ILogRepositorio
{
    void Insert_Entidade<TEntity>(DbContext dbContext, TEntity entity, int? idUsuario);

    void Update_Entidade<TEntity>(DbContext dbContext, TEntity entity_Atual, TEntity entity_Novo, int idEntity, int? idUsuario);

    void Delete_Entidade<TEntity>(DbContext dbContext, TEntity entity, int? idUsuario);
}
