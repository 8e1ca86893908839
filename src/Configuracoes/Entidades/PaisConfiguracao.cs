/*
 * Maps Pais to the table PAIS for Entity Framework Core, with a key the application supplies and a
 * non-Unicode description column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

public class PaisConfiguracao : IEntityTypeConfiguration<Pais>
{
    public void Configure(EntityTypeBuilder<Pais> entity)
    {
        // No HasName, so the key constraint keeps EF's default name.
        entity.HasKey(e => e.Idpais);

        entity.ToTable("PAIS");

        entity.Property(e => e.Idpais)
            .ValueGeneratedNever()
            .HasColumnName("IDPAIS");

        entity.Property(e => e.Descricao)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO");
    }
}
