/*
 * Maps Estado to ESTADO, a table keyed by a two-letter code rather than a number. Each row holds
 * rates and codes for a state and is linked to its country. EnderecoPessoa refers to this key
 * through its Uf column, so the two column definitions must keep the same length and type.
 */
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class EstadoConfiguracao : IEntityTypeConfiguration<Estado>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Estado> entity)
        {
            // HasName sets the primary-key constraint name that EF uses for this key instead of
            // generating one.
            entity.HasKey(e => e.Sigla)
                .HasName("PK__ESTADOS__0ED8C9A74AF91225");

            entity.ToTable("ESTADO");

            entity.Property(e => e.Sigla)
                .HasColumnName("SIGLA")
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength();

            // Both rate columns use numeric(15, 4), so four decimals are kept; for example, 18.5
            // is stored as 18.5000.
            entity.Property(e => e.Aliqinterna)
                .HasColumnName("ALIQINTERNA")
                .HasColumnType("numeric(15, 4)");

            entity.Property(e => e.Codibge)
                .HasColumnName("CODIBGE")
                .HasMaxLength(4)
                .IsUnicode(false);

            entity.Property(e => e.Fcp)
                .HasColumnName("FCP")
                .HasColumnType("numeric(15, 4)");

            entity.Property(e => e.Idpais).HasColumnName("IDPAIS");

            // Idregiaopreco is mapped only as a column; this method configures no navigation for
            // it.
            entity.Property(e => e.Idregiaopreco).HasColumnName("IDREGIAOPRECO");

            entity.Property(e => e.Nome)
                .HasColumnName("NOME")
                .HasMaxLength(30)
                .IsUnicode(false);

            entity.HasOne(d => d.PaisNavigation)
                .WithMany(p => p.Estados)
                .HasForeignKey(d => d.Idpais)
                .HasConstraintName("FK_ESTADO_PAIS");
        }
    }
}
