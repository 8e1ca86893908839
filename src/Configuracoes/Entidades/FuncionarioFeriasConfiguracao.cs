/*
 * Maps vacation records to FUNCIONARIOFERIAS, pairing each property with an upper-case column,
 * typing the four date properties as datetime and tying each row to one employee through
 * IdFuncionario. Configure only records model metadata, which EF Core reads once when the context
 * model is built.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

public class FuncionarioFeriasConfiguracao:IEntityTypeConfiguration<FuncionarioFerias>
{
    public void Configure(EntityTypeBuilder<FuncionarioFerias> entity)
    {
        entity.HasKey(e => e.IdFerias);

        entity.ToTable("FUNCIONARIOFERIAS");

        entity.Property(e => e.IdFerias).HasColumnName("IDFERIAS");

        // The explicit datetime type overrides the provider's default date mapping for these
        // columns.
        entity.Property(e => e.DataFim)
            .HasColumnType("datetime")
            .HasColumnName("DATAFIM");

        entity.Property(e => e.DataInicio)
            .HasColumnType("datetime")
            .HasColumnName("DATAINICIO");

        entity.Property(e => e.DataPagamento)
            .HasColumnType("datetime")
            .HasColumnName("DATAPAGAMENTO");

        entity.Property(e => e.DiasAbono).HasColumnName("DIASABONO");

        entity.Property(e => e.IdFuncionario).HasColumnName("IDFUNCIONARIO");

        entity.Property(e => e.Is13Ferias).HasColumnName("IS13FERIAS");

        entity.Property(e => e.DiasFerias).HasColumnName("DIASFERIAS");

        entity.Property(e => e.DataRetorno)
            .HasColumnType("datetime")
            .HasColumnName("DATARETORNO");

        // Employee-to-vacations is one-to-many via the Funcionarioferias collection; ClientSetNull
        // makes EF clear this key on tracked vacation rows when their employee is deleted, while
        // the named constraint cascades nothing.
        entity.HasOne(d => d.FuncionarioNavigation)
            .WithMany(p => p.Funcionarioferias)
            .HasForeignKey(d => d.IdFuncionario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FUNCIONARIOFERIAS_FUNCIONARIO");


    }
}
