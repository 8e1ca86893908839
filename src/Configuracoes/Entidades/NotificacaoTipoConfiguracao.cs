/*
 * Maps NotificacaoTipo to the MySQL table NOTIFICACAOTIPO for Entity Framework Core; notifications
 * refer to these rows through IDTIPONOTIFICACAO.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

internal class NotificacaoTipoConfiguracao : IEntityTypeConfiguration<NotificacaoTipo>
{
    public void Configure(EntityTypeBuilder<NotificacaoTipo> entity)
    {
        entity.HasKey(e => e.IdTipoNotificacao).HasName("PRIMARY");

        entity.ToTable("NOTIFICACAOTIPO");

        // EF sends this key as given and never expects the database to generate it, so each new
        // type needs its id set before saving.
        entity.Property(e => e.IdTipoNotificacao)
            .ValueGeneratedNever()
            .HasColumnType("int(11)")
            .HasColumnName("IDTIPONOTIFICACAO");

        // Unlike the other ATIVO columns here, a row inserted without ATIVO starts inactive, at
        // bit 0.
        entity.Property(e => e.Ativo)
            .HasColumnType("bit(1)")
            .HasDefaultValueSql("b'0'")
            .HasColumnName("ATIVO");

        entity.Property(e => e.Categoria)
            .HasMaxLength(50)
            .HasColumnName("CATEGORIA");

        entity.Property(e => e.Descricao)
            .HasMaxLength(150)
            .HasColumnName("DESCRICAO");

        entity.Property(e => e.PeriodoNotificacao)
            .HasColumnType("int(11)")
            .HasColumnName("PERIODONOTIFICACAO");
    }
}
