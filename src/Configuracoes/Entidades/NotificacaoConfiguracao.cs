/*
 * Maps Notificacao to the MySQL table NOTIFICACAO for Entity Framework Core. Each row points to a
 * notification type through IDTIPONOTIFICACAO and to a user through IDUSUARIO. Each foreign key is
 * backed by its own named index, and each link is exposed from the other side as a Notificacoes
 * collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

internal class NotificacaoConfiguracao : IEntityTypeConfiguration<Notificacao>
{
    public void Configure(EntityTypeBuilder<Notificacao> entity)
    {
        entity.HasKey(e => e.IdNotificacao).HasName("PRIMARY");

        entity.ToTable("NOTIFICACAO");

        entity.HasIndex(e => e.IdUsuario, "fk_NOTIFICACAO_AspNetUsers_idx");

        entity.HasIndex(e => e.IdTipoNotificacao, "fk_NOTIFICACAO_NOTIFICACAOTIPO1_idx");

        entity.Property(e => e.IdNotificacao)
            .HasColumnType("int(11)")
            .HasColumnName("IDNOTIFICACAO");

        entity.Property(e => e.Data)
            .HasColumnType("datetime")
            .HasColumnName("DATA");

        entity.Property(e => e.Descricao)
            .HasMaxLength(200)
            .HasColumnName("DESCRICAO");

        entity.Property(e => e.IdTipoNotificacao)
            .HasColumnType("int(11)")
            .HasColumnName("IDTIPONOTIFICACAO");

        entity.Property(e => e.IdUsuario)
            .HasColumnType("int(11)")
            .HasColumnName("IDUSUARIO");

        // A new row starts unviewed: when EF omits ISVISUALIZADO from an insert, MySQL stores bit
        // 0.
        entity.Property(e => e.IsVisualizado)
            .HasColumnType("bit(1)")
            .HasDefaultValueSql("b'0'")
            .HasColumnName("ISVISUALIZADO");

        // ClientSetNull: deleting a tracked type makes EF null IdTipoNotificacao on tracked
        // notifications, and the database constraint does not cascade; the user link below follows
        // the same rule.
        entity.HasOne(d => d.NotificacaoTipoNavigation).WithMany(p => p.Notificacoes)
            .HasForeignKey(d => d.IdTipoNotificacao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("fk_NOTIFICACAO_NOTIFICACAOTIPO1");

        entity.HasOne(d => d.UsuarioNavigation).WithMany(p => p.Notificacoes)
            .HasForeignKey(d => d.IdUsuario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("fk_NOTIFICACAO_AspNetUsers");
    }
}
