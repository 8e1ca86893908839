/*
 * Maps the FuncionarioPosicaoAtivo type onto the database view vwFUNCIONARIOPOSICAOATIVO, binding
 * each property to its upper-case column. It also declares the relationships that let EF Core join
 * a row of the view to the entities behind its navigation properties. FocoContext applies it from
 * OnModelCreating.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Views;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Views;

public class FuncionarioPosicaoAtivoConfiguracao : IEntityTypeConfiguration<FuncionarioPosicaoAtivo>
{
    public void Configure(EntityTypeBuilder<FuncionarioPosicaoAtivo> entity)
    {
        // Idposicao is the key EF uses to track rows of the view, so every row must carry a
        // distinct IDPOSICAO; duplicate values would resolve to one tracked instance.
        entity.HasKey(e => e.Idposicao);

        // ToView maps the type to a view, so migrations create no table for it.
        entity.ToView("vwFUNCIONARIOPOSICAOATIVO");

        entity.Property(e => e.Idposicao).HasColumnName("IDPOSICAO");
        entity.Property(e => e.Datainicio)
            .HasColumnType("datetime")
            .HasColumnName("DATAINICIO");
        entity.Property(e => e.Idcargo).HasColumnName("IDCARGO");
        entity.Property(e => e.Iddepartamento).HasColumnName("IDDEPARTAMENTO");
        entity.Property(e => e.Idemp).HasColumnName("IDEMP");
        entity.Property(e => e.Idfuncionario).HasColumnName("IDFUNCIONARIO");
        // decimal(15, 4) holds up to 11 digits before the point and 4 after it.
        entity.Property(e => e.Valorsalario).HasColumnName("VALORSALARIO")
            .HasColumnType("decimal(15, 4)");

        entity.HasOne(d => d.IdcargoNavigation).WithMany(p => p.FuncionarioPosicaoAtivos)
                .HasForeignKey(d => d.Idcargo);

        entity.HasOne(d => d.IddepartamentoNavigation).WithMany(p => p.FuncionarioPosicaoAtivos)
                .HasForeignKey(d => d.Iddepartamento);

        entity.HasOne(d => d.IdempNavigation).WithMany(p => p.FuncionarioPosicaoAtivos)
                .HasForeignKey(d => d.Idemp);

        // One-to-one, so each funcionário has at most one row in this view.
        entity.HasOne(d => d.IdfuncionarioNavigation).WithOne(p => p.FuncionarioPosicaoAtivoNavigation)
                .HasForeignKey<FuncionarioPosicaoAtivo>(d => d.Idfuncionario);

        // Idposicao is both the key and the foreign key, so each row shares its key with exactly
        // one FuncionarioPosicao.
        entity.HasOne(d => d.FuncionarioPosicaoNavigation).WithOne(p => p.FuncionarioPosicaoAtivoNavigation)
                .HasForeignKey<FuncionarioPosicaoAtivo>(d => d.Idposicao);
    }
}
