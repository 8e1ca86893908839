/*
 * Maps employee positions to FUNCIONARIOPOSICAO, where each row ties one employee to the records
 * behind Idcargo, Iddepartamento and Idemp, with a start date and a salary. Four one-to-many
 * relationships each expose a Funcionarioposicaos collection on their principal, so a position can
 * be reached from any of the four sides. EF Core reads this configuration once when building the
 * model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

public class FuncionarioPosicaoConfiguracao:IEntityTypeConfiguration<FuncionarioPosicao>
{
    public void Configure(EntityTypeBuilder<FuncionarioPosicao> entity)
    {
        entity.HasKey(e => e.Idposicao);

        entity.ToTable("FUNCIONARIOPOSICAO");

        entity.Property(e => e.Idposicao).HasColumnName("IDPOSICAO");

        entity.Property(e => e.Datainicio)
            .HasColumnType("datetime")
            .HasColumnName("DATAINICIO");

        entity.Property(e => e.Idcargo).HasColumnName("IDCARGO");

        entity.Property(e => e.Iddepartamento).HasColumnName("IDDEPARTAMENTO");

        entity.Property(e => e.Idemp).HasColumnName("IDEMP");

        entity.Property(e => e.Idfuncionario).HasColumnName("IDFUNCIONARIO");

        // decimal(15, 4) keeps four decimal places and eleven integer digits, so the largest
        // storable salary is 99999999999.9999.
        entity.Property(e => e.Valorsalario)
            .HasColumnType("decimal(15, 4)")
            .HasColumnName("VALORSALARIO");

        // All four relationships use ClientSetNull: deleting a tracked principal makes EF null the
        // matching key on loaded positions, and saving fails if that key property cannot hold
        // null.
        entity.HasOne(d => d.IdcargoNavigation)
            .WithMany(p => p.Funcionarioposicaos)
            .HasForeignKey(d => d.Idcargo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FUNCIONARIOPOSICAO_CARGO");

        entity.HasOne(d => d.IddepartamentoNavigation)
            .WithMany(p => p.Funcionarioposicaos)
            .HasForeignKey(d => d.Iddepartamento)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FUNCIONARIOPOSICAO_DEPARTAMENTO");

        entity.HasOne(d => d.IdempNavigation)
            .WithMany(p => p.Funcionarioposicaos)
            .HasForeignKey(d => d.Idemp)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FUNCIONARIOPOSICAO_EMPRESA");

        entity.HasOne(d => d.IdfuncionarioNavigation)
            .WithMany(p => p.Funcionarioposicaos)
            .HasForeignKey(d => d.Idfuncionario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FUNCIONARIOPOSICAO_FUNCIONARIO");
    }
}
