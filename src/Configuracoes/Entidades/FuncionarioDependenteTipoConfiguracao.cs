/*
 * Maps the dependent-type lookup entity onto table FUNCIONARIODEPENDENTETIPO, binding its key and
 * description to upper-case column names; EF Core runs Configure once while building the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;

public class FuncionarioDependenteTipoConfiguracao:IEntityTypeConfiguration<FuncionarioDependenteTipo>
{
    public void Configure(EntityTypeBuilder<FuncionarioDependenteTipo> entity)
    {
        entity.HasKey(e => e.Iddependentetipo);

        entity.ToTable("FUNCIONARIODEPENDENTETIPO");

        entity.Property(e => e.Iddependentetipo).HasColumnName("IDDEPENDENTETIPO");

        // The description becomes a non-Unicode column capped at 20 characters; the cap lives in
        // the schema, and EF does not check it before saving.
        entity.Property(e => e.Descricao)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO");
    }
}
