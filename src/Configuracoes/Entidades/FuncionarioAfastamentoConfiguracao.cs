/*
 * Maps the employee leave entity onto the FUNCIONARIOAFASTAMENTO table for Entity Framework Core.
 * Configure runs while the model is built. It sets the key and each column's name and type, and it
 * ties every leave row to one employee through IDFUNCIONARIO.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class FuncionarioAfastamentoConfiguracao: IEntityTypeConfiguration<FuncionarioAfastamento>
        {
        public void Configure(EntityTypeBuilder<FuncionarioAfastamento> entity)
        {
            entity.HasKey(e => e.IdAfastamento);

            entity.ToTable("FUNCIONARIOAFASTAMENTO");

            // Stored as non-Unicode text of at most 100 characters (varchar on SQL Server), so
            // characters outside the database code page may not be kept.
            entity.Property(e => e.Cid)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("CID");

            entity.Property(e => e.DataFim)
                .HasColumnType("datetime")
                .HasColumnName("DATAFIM");

            entity.Property(e => e.DataInicio)
                .HasColumnType("datetime")
                .HasColumnName("DATAINICIO");

            entity.Property(e => e.Descricao)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESCRICAO");                

            entity.Property(e => e.DiasAfastamento).HasColumnName("DIASAFASTAMENTO");

            entity.Property(e => e.IdAfastamento).HasColumnName("IDAFASTAMENTO");

            entity.Property(e => e.IdFuncionario).HasColumnName("IDFUNCIONARIO");

            // With ClientSetNull, deleting a tracked employee makes EF null the IdFuncionario of
            // its loaded leave rows rather than delete them, and the constraint itself does not
            // cascade.
            entity.HasOne(d => d.FuncionarioNavigation)
                .WithMany(p => p.Funcionarioafastamentos)
                .HasForeignKey(d => d.IdFuncionario)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FUNCIONARIOAFASTAMENTO_FUNCIONARIO");
        }
    }
}
