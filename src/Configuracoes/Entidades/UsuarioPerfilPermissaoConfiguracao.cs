/*
 * Maps the join between a user profile and a permission to USUARIOPERFILPERMISSAO, with each row
 * pairing one Idperfil with one Idpermissao, reachable from both sides through
 * Usuarioperfilpermissaos.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class UsuarioPerfilPermissaoConfiguracao : IEntityTypeConfiguration<UsuarioPerfilPermissao>
    {
        public void Configure(EntityTypeBuilder<UsuarioPerfilPermissao> entity)
        {
            entity.HasKey(e => e.Idusuarioperfilpermissao)
                .HasName("PRIMARY");

            entity.ToTable("USUARIOPERFILPERMISSAO");

            entity.HasIndex(e => e.Idpermissao, "fk_USUARIOPERFILPERMISSAO_PERMISSAO1_idx");

            entity.HasIndex(e => e.Idperfil, "fk_USUARIOPERFILPERMISSAO_usuarioperfil1_idx");

            entity.Property(e => e.Idusuarioperfilpermissao)
                .HasColumnType("int(11)")
                .HasColumnName("IDUSUARIOPERFILPERMISSAO");

            entity.Property(e => e.Idperfil)
                .HasColumnType("int(11)")
                .HasColumnName("IDPERFIL");

            entity.Property(e => e.Idpermissao)
                .HasColumnType("int(11)")
                .HasColumnName("IDPERMISSAO");

            // No OnDelete is set here, so EF picks the delete behavior by convention: cascade if
            // Idperfil is required, ClientSetNull if it is nullable.
            entity.HasOne(d => d.IdperfilNavigation).WithMany(p => p.Usuarioperfilpermissaos)
                .HasForeignKey(d => d.Idperfil)
                .HasConstraintName("fk_USUARIOPERFILPERMISSAO_USUARIOPERFIL");

            // Deleting a permission follows the same convention, so with a required Idpermissao
            // its link rows are removed with it.
            entity.HasOne(d => d.IdpermissaoNavigation).WithMany(p => p.Usuarioperfilpermissaos)
                .HasForeignKey(d => d.Idpermissao)
                .HasConstraintName("fk_USUARIOPERFILPERMISSAO_PERMISSAO");
        }
    }
}
