using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

/// <summary>
/// Maps the application's users to AspNetUsers; logs, notifications and top-ups point at its key.
/// </summary>
public class AspNetUserConfiguration : IEntityTypeConfiguration<Aspnetuser>
{
    public void Configure(EntityTypeBuilder<Aspnetuser> entity)
    {
        entity.HasKey(e => e.Id);

        entity.ToTable("AspNetUsers");

        entity.Property(e => e.Id).HasColumnName("Id");
    }
}
