/*
 * Maps Recargavaletransporte to the MySQL table RECARGAVALETRANSPORTE for Entity Framework Core.
 * Each row points through IDEMP and IDUSUARIOCRIACAO to two other entities. Each foreign key has a
 * named index, and each linked entity holds a Recargavaletransportes collection on its side. The
 * dates and the day count are plain columns; nothing here ties them together.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

public class RecargaValeTransporteConfiguration : IEntityTypeConfiguration<Recargavaletransporte>
{
    public void Configure(EntityTypeBuilder<Recargavaletransporte> entity)
    {
        entity.HasKey(e => e.Idrecarga).HasName("PRIMARY");

        entity.ToTable("RECARGAVALETRANSPORTE");

        entity.HasIndex(e => e.Idusuariocriacao, "fk_RECARGAVALETRANSPORTE_AspNetUsers_idx");

        entity.HasIndex(e => e.Idemp, "fk_RECARGAVALETRANSPORTE_EMPRESA_idx");

        entity.Property(e => e.Idrecarga)
            .HasColumnType("int(11)")
            .HasColumnName("IDRECARGA");

        // Bit 1 by default when EF omits ATIVO from an insert.
        entity.Property(e => e.Ativo)
            .HasColumnType("bit(1)")
            .HasDefaultValueSql("b'1'")
            .HasColumnName("ATIVO");

        entity.Property(e => e.Datacriacao)
            .HasColumnType("datetime")
            .HasColumnName("DATACRIACAO");

        entity.Property(e => e.Datafim)
            .HasColumnType("datetime")
            .HasColumnName("DATAFIM");

        entity.Property(e => e.Datainicio)
            .HasColumnType("datetime")
            .HasColumnName("DATAINICIO");

        // int(11) only sets a display width in MySQL; it does not narrow the 32-bit integer range.
        entity.Property(e => e.Quantidadedias)
            .HasColumnType("int(11)")
            .HasColumnName("QUANTIDADEDIAS");

        entity.Property(e => e.Idemp)
            .HasColumnType("int(11)")
            .HasColumnName("IDEMP");

        entity.Property(e => e.Idusuariocriacao)
            .HasColumnType("int(11)")
            .HasColumnName("IDUSUARIOCRIACAO");

        // ClientSetNull on both links: EF nulls the foreign key on tracked dependents when the
        // principal is deleted, and the database does not cascade the delete.
        entity.HasOne(d => d.IdempNavigation).WithMany(p => p.Recargavaletransportes)
            .HasForeignKey(d => d.Idemp)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("fk_RECARGAVALETRANSPORTE_EMPRESA");

        entity.HasOne(d => d.IdusuariocriacaoNavigation).WithMany(p => p.Recargavaletransportes)
            .HasForeignKey(d => d.Idusuariocriacao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("fk_RECARGAVALETRANSPORTE_AspNetUsers");
    }
}
