using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

/// <summary>
/// Maps departments to DEPARTAMENTO; positions and company links point at IDDEPARTAMENTO.
/// </summary>
public class DepartamentoConfiguracao : IEntityTypeConfiguration<Departamento>
{
    public void Configure(EntityTypeBuilder<Departamento> entity)
    {
        entity.HasKey(e => e.Iddepartamento);

        entity.ToTable("DEPARTAMENTO");

        entity.Property(e => e.Iddepartamento).HasColumnName("IDDEPARTAMENTO");
    }
}
