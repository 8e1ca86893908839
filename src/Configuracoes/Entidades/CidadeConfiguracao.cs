/*
 * Configures how EF Core stores Cidade: its key, its table and the name of its key column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

/// <summary>
/// Maps cities to CIDADE; addresses point at IDCIDADE.
/// </summary>
public class CidadeConfiguracao : IEntityTypeConfiguration<Cidade>
{
    public void Configure(EntityTypeBuilder<Cidade> entity)
    {
        entity.HasKey(e => e.Idcidade);

        entity.ToTable("CIDADE");

        // Only the key column is mapped by name, since Cidade has no other property.
        entity.Property(e => e.Idcidade).HasColumnName("IDCIDADE");
    }
}
