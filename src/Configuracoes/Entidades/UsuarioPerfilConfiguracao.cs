/*
 * Maps the user profile entity to USUARIOPERFIL, with an int(11) key named PRIMARY, an active flag
 * and a description of up to 100 characters.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    internal class UsuarioPerfilConfiguracao : IEntityTypeConfiguration<UsuarioPerfil>
    {
        public void Configure(EntityTypeBuilder<UsuarioPerfil> entity)
        {
            entity.HasKey(e => e.IdPerfil)
                .HasName("PRIMARY");

            entity.ToTable("USUARIOPERFIL");

            entity.Property(e => e.IdPerfil)
                .HasColumnType("int(11)")
                .HasColumnName("IDPERFIL");

            // No column type is set here, so the type comes from the property and the provider;
            // the SQL default b'1' applies when an insert leaves the column out.
            entity.Property(e => e.Ativo)
                .HasDefaultValueSql("b'1'")
                .HasColumnName("ATIVO");

            entity.Property(e => e.Descricao)
                .HasMaxLength(100)
                .HasColumnName("DESCRICAO");
        }
    }
}
