/*
 * Maps the recharge item entity onto the RECARGAVALETRANSPORTEITEM table for Entity Framework
 * Core. It fixes the column names, the MySQL-style column types, the decimal precision and the bit
 * defaults. Configure runs when this configuration is applied to a model builder, and each call on
 * the builder adds to the same entity metadata. Three links tie each row to a recharge, a card
 * type and an employee, and deletes on those links are handled on the client side.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class RecargaValeTransporteItemConfiguration : IEntityTypeConfiguration<Recargavaletransporteitem>
    {
        public void Configure(EntityTypeBuilder<Recargavaletransporteitem> entity)
        {
            // HasName sets the key constraint name to PRIMARY, the name MySQL always gives a
            // primary key, so the model matches the existing schema.
            entity.HasKey(e => e.Idrecargaitem)
                .HasName("PRIMARY");

            entity.ToTable("RECARGAVALETRANSPORTEITEM");

            // These index names match the ones the schema already uses for the foreign keys
            // configured at the end of Configure.
            entity.HasIndex(e => e.Idtipocartao, "fk_RECARGAVALETRANSPORTEITEM_FUNCIONARIOVALETRANSPORTETIPOC_idx");

            entity.HasIndex(e => e.Idrecarga, "fk_RECARGAVALETRANSPORTEITEM_RECARGAVALETRANSPORTE_idx");

            entity.Property(e => e.Idrecargaitem)
                .HasColumnType("int(11)")
                .HasColumnName("IDRECARGAITEM");

            entity.Property(e => e.Idrecarga)
                .HasColumnType("int(11)")
                .HasColumnName("IDRECARGA");

            entity.Property(e => e.Idfuncionario)
                .HasColumnType("int(11)")
                .HasColumnName("IDFUNCIONARIO");

            entity.Property(e => e.Idtipocartao)
                .HasColumnType("int(11)")
                .HasColumnName("IDTIPOCARTAO");

            entity.Property(e => e.Numerocartao)
                .HasMaxLength(50)
                .HasColumnName("NUMEROCARTAO");

            entity.Property(e => e.Observacao)
                .HasMaxLength(200)
                .HasColumnName("OBSERVACAO");

            entity.Property(e => e.Quantidadedias)
                .HasColumnType("int(11)")
                .HasColumnName("QUANTIDADEDIAS");

            entity.Property(e => e.Quantidadediasmargem)
                .HasColumnType("int(11)")
                .HasColumnName("QUANTIDADEDIASMARGEM");

            // Precision 15 and scale 4 leave 11 digits before the decimal point, so the largest
            // amount these money columns can hold is 99999999999.9999.
            entity.Property(e => e.Valormargem)
                .HasPrecision(15, 4)
                .HasColumnName("VALORMARGEM");

            entity.Property(e => e.Valorprevisto)
                .HasPrecision(15, 4)
                .HasColumnName("VALORPREVISTO");

            entity.Property(e => e.Valorrecarregado)
                .HasPrecision(15, 4)
                .HasColumnName("VALORRECARREGADO");

            entity.Property(e => e.Valorsaldoatual)
                .HasPrecision(15, 4)
                .HasColumnName("VALORSALDOATUAL");

            entity.Property(e => e.Valortarifapordia)
                .HasPrecision(15, 4)
                .HasColumnName("VALORTARIFAPORDIA");

            // The bit(1) default b'0' fills the column with 0 when an insert leaves it out.
            entity.Property(e => e.IsFerias)
                .HasColumnType("bit(1)")
                .HasDefaultValueSql("b'0'")
                .HasColumnName("ISFERIAS");

            entity.Property(e => e.IsAvulso)
                .HasColumnType("bit(1)")
                .HasDefaultValueSql("b'0'")
                .HasColumnName("ISAVULSO");

            // ClientSetNull makes EF clear Idrecarga on tracked items when their recharge is
            // deleted, while the database constraint itself gets no cascade action.
            entity.HasOne(d => d.IdrecargaNavigation).WithMany(p => p.Recargavaletransporteitems)
                .HasForeignKey(d => d.Idrecarga)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("fk_RECARGAVALETRANSPORTEITEM_RECARGAVALETRANSPORTE");

            entity.HasOne(d => d.IdtipocartaoNavigation).WithMany(p => p.Recargavaletransporteitems)
                .HasForeignKey(d => d.Idtipocartao)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("fk_RECARGAVALETRANSPORTEITEM_FUNCIONARIOVALETRANSPORTETIPOCAR");

            entity.HasOne(d => d.IdfuncionarioNavigation).WithMany(p => p.Recargavaletransporteitems)
                .HasForeignKey(d => d.Idfuncionario)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("fk_RECARGAVALETRANSPORTEITEM_FUNCIONARIO");
        }
    }
}
