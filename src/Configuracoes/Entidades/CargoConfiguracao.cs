using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

/// <summary>
/// Maps roles to CARGO; positions and company links point at IDCARGO.
/// </summary>
public class CargoConfiguracao : IEntityTypeConfiguration<Cargo>
{
    public void Configure(EntityTypeBuilder<Cargo> entity)
    {
        entity.HasKey(e => e.Idcargo);

        entity.ToTable("CARGO");

        entity.Property(e => e.Idcargo).HasColumnName("IDCARGO");
    }
}
