/*
 * Maps Funcionariovaletransportetipocartao to the MySQL table FUNCIONARIOVALETRANSPORTETIPOCARTAO
 * for Entity Framework Core, setting its key, column names, column types and the ATIVO default.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class FuncionarioValeTransporteTipoCartaoConfiguration : IEntityTypeConfiguration<Dominio.Entidades.Funcionariovaletransportetipocartao>
    {
        public void Configure(EntityTypeBuilder<Dominio.Entidades.Funcionariovaletransportetipocartao> entity)
        {
            // PRIMARY matches the name MySQL gives every primary key.
            entity.HasKey(e => e.Idtipocartao).HasName("PRIMARY");

            entity.ToTable("FUNCIONARIOVALETRANSPORTETIPOCARTAO");

            entity.Property(e => e.Idtipocartao)
                .HasColumnType("int(11)")
                .HasColumnName("IDTIPOCARTAO");

            // When EF leaves ATIVO out of an insert, the database fills it with bit 1.
            entity.Property(e => e.Ativo)
                .HasColumnType("bit(1)")
                .HasDefaultValueSql("b'1'")
                .HasColumnName("ATIVO");

            entity.Property(e => e.Descricao)
                .HasMaxLength(50)
                .HasColumnName("DESCRICAO");
        }
    }
}
