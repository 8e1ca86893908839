/*
 * Maps the inactivation-reason lookup to FUNCIONARIOMOTIVOINATIVACAO with a key, a description and
 * an ATIVO flag; ToTable coming before HasKey is harmless because these builder calls are
 * independent.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

public class FuncionarioMotivoInativacaoConfiguracao:IEntityTypeConfiguration<FuncionarioMotivoInativacao>
{
    public void Configure(EntityTypeBuilder<FuncionarioMotivoInativacao> entity)
    {
        entity.ToTable("FUNCIONARIOMOTIVOINATIVACAO");

        entity.HasKey(e => e.Idmotivoinativacao);

        entity.Property(e => e.Idmotivoinativacao).HasColumnName("IDMOTIVOINATIVACAO");

        // Non-Unicode text limited to 100 characters in the schema.
        entity.Property(e => e.Descricao)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO");

        entity.Property(e => e.Ativo).HasColumnName("ATIVO");
    }
}
