/*
 * Maps the Escolaridade lookup entity to ESCOLARIDADE, a table with an integer key and a
 * non-Unicode description of at most 50 characters. No relationships are configured here.
 */
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class EscolaridadeConfiguracao : IEntityTypeConfiguration<Escolaridade>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Escolaridade> entity)
        {
            entity.HasKey(e => e.Idescolaridade);

            entity.ToTable("ESCOLARIDADE");

            entity.Property(e => e.Idescolaridade).HasColumnName("IDESCOLARIDADE");

            entity.Property(e => e.Descricao)
                .HasColumnName("DESCRICAO")
                .HasMaxLength(50)
                .IsUnicode(false);
        }
    }
}
