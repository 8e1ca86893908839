/*
 * Maps EnderecoPessoa to ENDERECOPESSOA. The text parts of the address become length-limited
 * non-Unicode columns, and three foreign keys tie the address to a city, a country and a state.
 * None of these relationships has an inverse collection, so Cidade, Pais and Estado do not list
 * their addresses.
 */
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class EnderecoPessoaConfiguracao : IEntityTypeConfiguration<EnderecoPessoa>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<EnderecoPessoa> entity)
        {
            entity.HasKey(e => e.Idenderecopessoa);

            entity.ToTable("ENDERECOPESSOA");

            entity.Property(e => e.Idenderecopessoa).HasColumnName("IDENDERECOPESSOA");

            // Nine characters fit an eight-digit postal code with one separator, such as
            // 12345-678.
            entity.Property(e => e.Cep)
                .HasColumnName("CEP")
                .HasMaxLength(9)
                .IsUnicode(false);

            entity.Property(e => e.Complemento)
                .HasColumnName("COMPLEMENTO")
                .HasMaxLength(30)
                .IsUnicode(false);

            entity.Property(e => e.Idcidade).HasColumnName("IDCIDADE");

            entity.Property(e => e.Idpais).HasColumnName("IDPAIS");

            entity.Property(e => e.Numero)
                .HasColumnName("NUMERO")
                .HasMaxLength(10)
                .IsUnicode(false);

            entity.Property(e => e.Bairro)
                .HasColumnName("BAIRRO")
                .HasMaxLength(100)
                .IsUnicode(false);

            entity.Property(e => e.Rua)
                .HasColumnName("RUA")
                .HasMaxLength(60)
                .IsUnicode(false);

            // IsFixedLength with IsUnicode(false) gives a fixed two-character non-Unicode column,
            // the same shape as ESTADO.SIGLA, which this column references below.
            entity.Property(e => e.Uf)
                .HasColumnName("UF")
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength();

            entity.HasOne(d => d.CidadeNavigation)
                .WithMany()
                .HasForeignKey(d => d.Idcidade)
                .HasConstraintName("FK_ENDERECOPESSOA_CIDADE");

            entity.HasOne(d => d.PaisNavigation)
                .WithMany()
                .HasForeignKey(d => d.Idpais)
                .HasConstraintName("FK_ENDERECOPESSOA_PAIS");

            // The state foreign key uses the two-letter Uf text rather than a number, because
            // Estado is keyed by Sigla.
            entity.HasOne(d => d.EstadoNavigation)
                .WithMany()
                .HasForeignKey(d => d.Uf)
                .HasConstraintName("FK_ENDERECOPESSOA_ESTADO");
        }
    }
}
