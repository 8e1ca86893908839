/*
 * Maps transport-voucher entries to FUNCIONARIOVALETRANSPORTE, linking each row to an employee and
 * to a card-type record through foreign keys that also get explicitly named indexes. Integer
 * columns use the int(11) type string, which is written into generated DDL as given.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

public class FuncionarioValeTransporteConfiguration : IEntityTypeConfiguration<Dominio.Entidades.Funcionariovaletransporte>
{
    public void Configure(EntityTypeBuilder<Dominio.Entidades.Funcionariovaletransporte> entity)
    {
        // Naming the key constraint PRIMARY keeps the model's key name in line with the
        // database's.
        entity.HasKey(e => e.Idvaletransporte).HasName("PRIMARY");

        entity.ToTable("FUNCIONARIOVALETRANSPORTE");

        // Fixed index names let migrations match the existing indexes on both foreign-key columns
        // instead of creating new ones under generated names.
        entity.HasIndex(e => e.Idtipocartao, "FK_FUNCIONARIOVALETRANSPORTE_FUNCIONARIOVALETRANSPORTETIPOC_IDX");

        entity.HasIndex(e => e.Idfuncionario, "fk_FUNCIONARIOVALETRANSPORTE_FUNCIONARIO_IDX");

        entity.Property(e => e.Idvaletransporte)
            .HasColumnType("int(11)")
            .HasColumnName("IDVALETRANSPORTE");

        entity.Property(e => e.Idfuncionario)
            .HasColumnType("int(11)")
            .HasColumnName("IDFUNCIONARIO");

        entity.Property(e => e.Idtipocartao)
            .HasColumnType("int(11)")
            .HasColumnName("IDTIPOCARTAO");

        entity.Property(e => e.Numerocartao)
            .HasMaxLength(50)
            .HasColumnName("NUMEROCARTAO");

        entity.Property(e => e.Numerolinha)
            .HasMaxLength(50)
            .HasColumnName("NUMEROLINHA");

        entity.Property(e => e.Quantidadepordia)
            .HasColumnType("int(11)")
            .HasColumnName("QUANTIDADEPORDIA");

        // Precision 15 with scale 4 leaves eleven integer digits, so a fare can go up to
        // 99999999999.9999.
        entity.Property(e => e.Valortarifa).HasPrecision(15, 4).HasColumnName("VALORTARIFA");

        entity.HasOne(d => d.IdfuncionarioNavigation).WithMany(p => p.Funcionariovaletransportes)
            .HasForeignKey(d => d.Idfuncionario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("fk_FUNCIONARIOVALETRANSPORTE_FUNCIONARIO");

        // Card types own many voucher rows; as with the employee link, ClientSetNull nulls this
        // key only on tracked rows when their card type is deleted.
        entity.HasOne(d => d.IdtipocartaoNavigation).WithMany(p => p.Funcionariovaletransportes)
            .HasForeignKey(d => d.Idtipocartao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("fk_FUNCIONARIOVALETRANSPORTE_FUNCIONARIOVALETRANSPORTETIPOCAR");
    }
}
