/*
 * Maps Permissao to the MySQL table PERMISSAO for Entity Framework Core, with an integer key, a
 * 100-character description and an ATIVO flag.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

public class PermissaoConfiguracao : IEntityTypeConfiguration<Permissao>
{
    public void Configure(EntityTypeBuilder<Permissao> entity)
    {
        entity.HasKey(e => e.Idpermissao).HasName("PRIMARY");

        entity.ToTable("PERMISSAO");

        entity.Property(e => e.Idpermissao)
            .HasColumnType("int(11)")
            .HasColumnName("IDPERMISSAO");

        // The column type comes from the property's type here; bit 1 is filled in when EF omits
        // ATIVO from an insert.
        entity.Property(e => e.Ativo)
            .HasDefaultValueSql("b'1'")
            .HasColumnName("ATIVO");

        entity.Property(e => e.Descricao)
            .HasMaxLength(100)
            .HasColumnName("DESCRICAO");
    }
}
