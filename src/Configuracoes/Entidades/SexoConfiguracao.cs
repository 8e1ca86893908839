/*
 * Maps the Sexo entity to the SEXO table, a lookup whose key is a one-character code rather than a
 * number.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    internal class SexoConfiguracao : IEntityTypeConfiguration<Sexo>
    {
        public void Configure(EntityTypeBuilder<Sexo> entity)
        {
            entity.HasKey(e => e.IdSexo);

            entity.ToTable("SEXO");

            // Fixed length, non-Unicode and a length of 1 together give a char(1)-style column, so
            // a code longer than one character cannot be stored.
            entity.Property(e => e.IdSexo)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("IDSEXO");

            entity.Property(e => e.Descricao)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("DESCRICAO");
        }
    }
}
