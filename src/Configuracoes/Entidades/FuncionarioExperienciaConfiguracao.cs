/*
 * Maps employee experience records to FUNCIONARIOEXPERIENCIA: a key, three datetime columns, a
 * flag and a link back to the employee whose Funcionarioexperiencia collection holds them. EF Core
 * reads this once while building the model, so edits here change the schema and generated SQL, not
 * runtime logic.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

public class FuncionarioExperienciaConfiguracao:IEntityTypeConfiguration<FuncionarioExperiencia>
{
    public void Configure(EntityTypeBuilder<FuncionarioExperiencia> entity)
    {
        entity.HasKey(e => e.IdExperiencia);

        entity.ToTable("FUNCIONARIOEXPERIENCIA");

        entity.Property(e => e.IdExperiencia).HasColumnName("IDEXPERIENCIA");

        entity.Property(e => e.DataInicio)
            .HasColumnType("datetime")
            .HasColumnName("DATAINICIO");

        entity.Property(e => e.DataLimite01)
            .HasColumnType("datetime")
            .HasColumnName("DATALIMITE01");

        entity.Property(e => e.DataLimite02)
            .HasColumnType("datetime")
            .HasColumnName("DATALIMITE02");

        entity.Property(e => e.IdFuncionario).HasColumnName("IDFUNCIONARIO");

        entity.Property(e => e.IsEfetivado).HasColumnName("ISEFETIVADO");

        // Each employee has many experience rows joined on IdFuncionario; with ClientSetNull,
        // deleting a tracked employee makes EF set this key to null on loaded rows, while the
        // database constraint itself cascades nothing.
        entity.HasOne(d => d.FuncionarioNavigation)
            .WithMany(p => p.Funcionarioexperiencia)
            .HasForeignKey(d => d.IdFuncionario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FUNCIONARIOEXPERIENCIA_FUNCIONARIO");
    }

}
