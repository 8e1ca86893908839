/*
 * Maps the link between a user profile and a notification type to USUARIOPERFILNOTIFICACAO, so
 * each row pairs one IdPerfil with one IdTipoNotificacao. Both sides expose a
 * UsuarioPerfilNotificacoes collection, which lets a profile reach its notification types and a
 * type reach its profiles through this entity.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    internal class UsuarioPerfilNotificacaoConfiguracao : IEntityTypeConfiguration<UsuarioPerfilNotificacao>
    {
        public void Configure(EntityTypeBuilder<UsuarioPerfilNotificacao> entity)
        {
            entity.HasKey(e => e.IdPerfilNotificacao)
                .HasName("PRIMARY");

            entity.ToTable("USUARIOPERFILNOTIFICACAO");

            // These index names match those of the two foreign key constraints configured at the
            // end of Configure.
            entity.HasIndex(e => e.IdTipoNotificacao, "fk_USUARIOPERFILNOTIFICACAO_NOTIFICACAOTIPO1_idx");

            entity.HasIndex(e => e.IdPerfil, "fk_USUARIOPERFILNOTIFICACAO_USUARIOPERFIL1_idx");

            entity.Property(e => e.IdPerfilNotificacao)
                .HasColumnType("int(11)")
                .HasColumnName("IDPERFILNOTIFICACAO");

            entity.Property(e => e.IdPerfil)
                .HasColumnType("int(11)")
                .HasColumnName("IDPERFIL");

            entity.Property(e => e.IdTipoNotificacao)
                .HasColumnType("int(11)")
                .HasColumnName("IDTIPONOTIFICACAO");

            // With ClientSetNull, deleting a tracked profile makes EF set IdPerfil to null on
            // loaded link rows; if IdPerfil cannot be null, SaveChanges fails instead.
            entity.HasOne(d => d.UsuarioPerfilNavigation).WithMany(p => p.UsuarioPerfilNotificacoes)
                .HasForeignKey(d => d.IdPerfil)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("fk_USUARIOPERFILNOTIFICACAO_USUARIOPERFIL1");

            entity.HasOne(d => d.NotificacaoTipoNavigation).WithMany(p => p.UsuarioPerfilNotificacoes)
                .HasForeignKey(d => d.IdTipoNotificacao)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("fk_USUARIOPERFILNOTIFICACAO_NOTIFICACAOTIPO1");
        }
    }
}
