/*
 * Maps the employee dependent entity onto the FUNCIONARIODEPENDENTE table. Configure sets the key,
 * the column widths and types, and three foreign keys that link each dependent to its dependent
 * type, its employee and its sex.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class FuncionarioDependenteConfiguracao: IEntityTypeConfiguration<FuncionarioDependente>
        {
        public void Configure(EntityTypeBuilder<FuncionarioDependente> entity)
        {
            entity.HasKey(e => e.Iddependente);

            entity.ToTable("FUNCIONARIODEPENDENTE");

            entity.Property(e => e.Iddependente).HasColumnName("IDDEPENDENTE");

            entity.Property(e => e.Carteiraidentidade)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("CARTEIRAIDENTIDADE");

            // Eleven characters, narrower than the fourteen allowed for the employee CPF.
            entity.Property(e => e.Cpf)
                .HasMaxLength(11)
                .IsUnicode(false)
                .HasColumnName("CPF");

            entity.Property(e => e.Datanascimento)
                .HasColumnType("datetime")
                .HasColumnName("DATANASCIMENTO");

            entity.Property(e => e.Iddependentetipo).HasColumnName("IDDEPENDENTETIPO");

            entity.Property(e => e.Idfuncionario).HasColumnName("IDFUNCIONARIO");

            entity.Property(e => e.Nomecompleto)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("NOMECOMPLETO");

            // Unlike the employee mapping, this column is named IDSEXO. Both mappings use a
            // one-character fixed-length key into the sex entity.
            entity.Property(e => e.IdSexo)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("IDSEXO");

            entity.Property(e => e.Ativo)
            .HasColumnName("ATIVO");

            // The type and employee links use ClientSetNull. Deleting a tracked principal nulls
            // these keys on the dependents loaded in memory, and the database does not cascade the
            // delete.
            entity.HasOne(d => d.IddependentetipoNavigation)
                .WithMany(p => p.Funcionariodependentes)
                .HasForeignKey(d => d.Iddependentetipo)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FUNCIONARIODEPENDENTE_FUNCIONARIODEPENDENTETIPO");

            entity.HasOne(d => d.IdfuncionarioNavigation)
                .WithMany(p => p.Funcionariodependentes)
                .HasForeignKey(d => d.Idfuncionario)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FUNCIONARIODEPENDENTE_FUNCIONARIO");

            // The sex link calls no OnDelete, so its delete behavior follows EF Core's default for
            // a key of IdSexo's nullability.
            entity.HasOne(d => d.SexoNavigation)
                .WithMany(p => p.Funcionariodependentes)
                .HasForeignKey(d => d.IdSexo)
                .HasConstraintName("FK_FUNCIONARIODEPENDENTE_SEXO");
        }
    }
}
