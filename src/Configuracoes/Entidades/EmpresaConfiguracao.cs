/*
 * Maps the Empresa entity onto the EMPRESA table for Entity Framework Core. It sets the key, the
 * upper-case column names, string lengths, numeric precisions and two relationships in which one
 * company row points at another. EF Core runs Configure while building the model, once this class
 * has been applied to the model builder.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class EmpresaConfiguracao : IEntityTypeConfiguration<Empresa>
    {
        public void Configure(EntityTypeBuilder<Empresa> entity)
        {
            entity.HasKey(e => e.Idemp);

            entity.ToTable("EMPRESA");

            entity.Property(e => e.Idemp).HasColumnName("IDEMP");

            entity.Property(e => e.Ativo).HasColumnName("ATIVO");

            entity.Property(e => e.Cnae).HasColumnName("CNAE");

            entity.Property(e => e.Codregimetributario).HasColumnName("CODREGIMETRIBUTARIO");

            // IsUnicode(false) with HasMaxLength gives a non-Unicode column (varchar(14) on SQL
            // Server). Logo below keeps the Unicode default, so it becomes nvarchar(50) there.
            entity.Property(e => e.Contabilidadecnpjnfe)
                .HasColumnName("CONTABILIDADECNPJNFE")
                .HasMaxLength(14)
                .IsUnicode(false);

            entity.Property(e => e.Emitepedido).HasColumnName("EMITEPEDIDO");

            entity.Property(e => e.Idcliente).HasColumnName("IDCLIENTE");

            entity.Property(e => e.Idempestoque).HasColumnName("IDEMPESTOQUE");

            entity.Property(e => e.Idempfaturamento).HasColumnName("IDEMPFATURAMENTO");

            entity.Property(e => e.Idtrapadrao).HasColumnName("IDTRAPADRAO");

            entity.Property(e => e.Isfaturafranquia).HasColumnName("ISFATURAFRANQUIA");

            entity.Property(e => e.Logo)
                .HasColumnName("LOGO")
                .HasMaxLength(50);

            entity.Property(e => e.Nome)
                .HasColumnName("NOME")
                .HasMaxLength(50)
                .IsUnicode(false);

            // numeric(5, 2) allows three integer digits and two decimals, so 999.99 is the largest
            // value it can store.
            entity.Property(e => e.Percfatura)
                .HasColumnName("PERCFATURA")
                .HasColumnType("numeric(5, 2)");

            entity.Property(e => e.Permitepersonalisado).HasColumnName("PERMITEPERSONALISADO");

            entity.Property(e => e.Rntrc)
                .HasColumnName("RNTRC")
                .HasMaxLength(8)
                .IsUnicode(false);

            entity.Property(e => e.Usaemissornfse).HasColumnName("USAEMISSORNFSE");

            entity.Property(e => e.Usaimportadorxml).HasColumnName("USAIMPORTADORXML");

            // numeric(15, 4) keeps four decimals and up to eleven integer digits.
            entity.Property(e => e.Valorfretectrc)
                .HasColumnName("VALORFRETECTRC")
                .HasColumnType("numeric(15, 4)");

            // This is a self-reference: Idempestoque names another EMPRESA row, and that row's
            // InverseIdempestoqueNavigation collects every company pointing at it.
            entity.HasOne(d => d.IdempestoqueNavigation)
                .WithMany(p => p.InverseIdempestoqueNavigation)
                .HasForeignKey(d => d.Idempestoque)
                .HasConstraintName("FK_EMPRESA_EMPRESAESTOQUE");

            // The billing self-reference gets its own navigation pair, so EF keeps the two
            // EMPRESA-to-EMPRESA links apart.
            entity.HasOne(d => d.IdempfaturamentoNavigation)
                .WithMany(p => p.InverseIdempfaturamentoNavigation)
                .HasForeignKey(d => d.Idempfaturamento)
                .HasConstraintName("FK_EMPRESA_EMPRESA");
        }
    }
}
