/*
 * Maps Funcionario_VencimentoFerias onto the view vwFUNCIONARIO_VENCIMENTOFERIAS, with one row per
 * funcionário, keyed and linked by IDFUNCIONARIO.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Views;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Views;

public class Funcionario_VencimentoFeriasConfiguracao : IEntityTypeConfiguration<Funcionario_VencimentoFerias>
{
    public void Configure(EntityTypeBuilder<Funcionario_VencimentoFerias> entity)
    {
        entity.HasKey(e => e.IdFuncionario);

        entity.ToView("vwFUNCIONARIO_VENCIMENTOFERIAS");

        entity.Property(e => e.DataVencimentoFerias).HasColumnName("DATAVENCIMENTOFERIAS");
        // int(11) is the MySQL integer type with a display width of 11.
        entity.Property(e => e.IdFuncionario)
            .HasColumnType("int(11)")
            .HasColumnName("IDFUNCIONARIO");
        
        // The key doubles as the foreign key, which makes this a one-to-one link to the
        // funcionário.
        entity.HasOne(d => d.IdfuncionarioNavigation).WithOne(p => p.Funcionario_VencimentoFeriasNavigation)
                .HasForeignKey<Funcionario_VencimentoFerias>(d => d.IdFuncionario);
    }
}
