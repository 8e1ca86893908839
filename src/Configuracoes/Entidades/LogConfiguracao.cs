/*
 * Maps Log to the MySQL table LOG for Entity Framework Core and ties each row to a user through
 * IDUSUARIO, with Logs as the user's side of the link.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

public class LogConfiguracao : IEntityTypeConfiguration<Log>
{
    public void Configure(EntityTypeBuilder<Log> entity)
    {
        entity.HasKey(e => e.Idlog).HasName("PRIMARY");

        entity.ToTable("LOG");

        // Named index on the foreign key column; MySQL needs an index on a foreign key column and
        // would otherwise create one of its own.
        entity.HasIndex(e => e.Idusuario, "fk_log_AspNetUsers1_idx");

        entity.Property(e => e.Idlog)
            .HasColumnType("int(11)")
            .HasColumnName("IDLOG");

        entity.Property(e => e.Caminhoorigem)
            .HasMaxLength(250)
            .HasColumnName("CAMINHOORIGEM");

        entity.Property(e => e.Data)
            .HasColumnType("datetime")
            .HasColumnName("DATA");

        entity.Property(e => e.Descorigem)
            .HasMaxLength(50)
            .HasColumnName("DESCORIGEM");

        entity.Property(e => e.Descricao)
            .HasMaxLength(1000)
            .HasColumnName("DESCRICAO");

        entity.Property(e => e.Idorigem)
            .HasMaxLength(50)
            .HasColumnName("IDORIGEM");

        entity.Property(e => e.Idusuario)
            .HasColumnType("int(11)")
            .HasColumnName("IDUSUARIO");

        // No OnDelete here, so EF's default applies: cascade if Idusuario is required, client
        // set-null if it is nullable.
        entity.HasOne(d => d.IdusuarioNavigation).WithMany(p => p.Logs)
            .HasForeignKey(d => d.Idusuario)
            .HasConstraintName("fk_log_AspNetUsers");
    }
}
