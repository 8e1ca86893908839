/*
 * Maps the EstadoCivil lookup entity to ESTADOCIVIL, with an integer key and a non-Unicode
 * description of at most 50 characters. No relationships are configured.
 */
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class EstadoCivilConfiguracao : IEntityTypeConfiguration<EstadoCivil>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<EstadoCivil> entity)
        {
            entity.HasKey(e => e.Idestadocivil);

            entity.ToTable("ESTADOCIVIL");

            entity.Property(e => e.Idestadocivil).HasColumnName("IDESTADOCIVIL");

            entity.Property(e => e.Descricao)
                .HasColumnName("DESCRICAO")
                .HasMaxLength(50)
                .IsUnicode(false);
        }
    }
}
