/*
 * Configures how EF Core stores EmpresaCargo, the link between one Empresa and one Cargo: its key,
 * its table, its column names, and two required foreign keys with their constraint names.
 */
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class EmpresaCargoConfiguracao : IEntityTypeConfiguration<EmpresaCargo>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<EmpresaCargo> entity)
        {
            entity.HasKey(e => e.Idempcargo);

            entity.ToTable("EMPRESACARGO");

            // Unique over (IDEMP, IDCARGO): a role can be linked to a company only once.
            entity.HasIndex(e => new { e.Idemp, e.Idcargo }, "UK_EMPRESACARGO").IsUnique();

            entity.Property(e => e.Idempcargo).HasColumnName("IDEMPCARGO");

            entity.Property(e => e.Idcargo).HasColumnName("IDCARGO");

            entity.Property(e => e.Idemp).HasColumnName("IDEMP");

            // Under ClientSetNull, EF Core gives these database constraints no cascading action,
            // so a Cargo or Empresa that still has links here cannot be removed by the database on
            // its own.
            entity.HasOne(d => d.IdcargoNavigation)
                .WithMany(p => p.Empresacargos)
                .HasForeignKey(d => d.Idcargo)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_EMPRESACARGO_CARGO");

            entity.HasOne(d => d.IdempNavigation)
                .WithMany(p => p.Empresacargos)
                .HasForeignKey(d => d.Idemp)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_EMPRESACARGO_EMPRESA");
        }
    }
}
