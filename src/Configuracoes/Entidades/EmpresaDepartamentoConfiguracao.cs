/*
 * Maps EmpresaDepartamento, the link table that joins a company to a department, onto
 * EMPRESADEPARTAMENTO. It has its own surrogate key and a foreign key to each side.
 */
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class EmpresaDepartamentoConfiguracao : IEntityTypeConfiguration<EmpresaDepartamento>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<EmpresaDepartamento> entity)
        {
            entity.HasKey(e => e.Idempdepartamento);

            entity.ToTable("EMPRESADEPARTAMENTO");

            // The unique index on the pair means a company can be linked to a given department
            // only once. A second row with the same Idemp and Iddepartamento fails when saved.
            entity.HasIndex(e => new { e.Idemp, e.Iddepartamento }, "UK_EMPRESADEPARTAMENTO").IsUnique();

            entity.Property(e => e.Idempdepartamento).HasColumnName("IDEMPDEPARTAMENTO");

            entity.Property(e => e.Iddepartamento).HasColumnName("IDDEPARTAMENTO");

            entity.Property(e => e.Idemp).HasColumnName("IDEMP");

            // With ClientSetNull, EF clears the key on tracked link rows when a department or
            // company is deleted, and the database constraint takes no action of its own.
            entity.HasOne(d => d.IddepartamentoNavigation)
                .WithMany(p => p.Empresadepartamentos)
                .HasForeignKey(d => d.Iddepartamento)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_EMPRESADEPARTAMENTO_DEPARTAMENTO");

            entity.HasOne(d => d.IdempNavigation)
                .WithMany(p => p.Empresadepartamentos)
                .HasForeignKey(d => d.Idemp)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_EMPRESADEPARTAMENTO_EMPRESA");
        }
    }
}
