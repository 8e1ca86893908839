/*
 * Maps the employee entity onto the FUNCIONARIO table. Configure sets the primary key and the
 * name, width and type of each stored column. It also declares five foreign keys, to the address,
 * schooling, marital status, sex and inactivation-reason entities, and each of those entities
 * lists its employees through its own navigation collection. The leave and dependent mappings in
 * this folder point back at this entity through IDFUNCIONARIO.
 */
using ValriRex.Foco.Backend.Dominio.Entidades;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace ValriRex.Foco.Backend.Dados.Configuracoes.Entidades
{
    public class FuncionarioConfiguracao: IEntityTypeConfiguration<Funcionario>
    {
        public void Configure(EntityTypeBuilder<Funcionario> entity)
        {
                // Idfuncionario is the key that the leave and dependent mappings target with their
                // IDFUNCIONARIO foreign keys.
                entity.HasKey(e => e.Idfuncionario);

                entity.ToTable("FUNCIONARIO");

                entity.Property(e => e.Idfuncionario).HasColumnName("IDFUNCIONARIO");

                // A maximum length combined with IsUnicode(false) gives a varchar-style column,
                // and the same pattern repeats for the text properties below, each with its own
                // width.
                entity.Property(e => e.Alergias)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("ALERGIAS");

                entity.Property(e => e.Ativo).HasColumnName("ATIVO");

                entity.Property(e => e.Carteiraidentidade)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("CARTEIRAIDENTIDADE");

                // Fourteen characters here, while the dependent mapping allows eleven for its CPF,
                // so a value that fits this table may not fit that one.
                entity.Property(e => e.Cpf)
                    .HasMaxLength(14)
                    .IsUnicode(false)
                    .HasColumnName("CPF");

                entity.Property(e => e.Ctpsnumero).HasColumnName("CTPSNUMERO");

                entity.Property(e => e.Ctpsserie)
                    .HasMaxLength(4)
                    .IsUnicode(false)
                    .HasColumnName("CTPSSERIE");

                // IsFixedLength makes this a char column of exactly two characters, and on SQL
                // Server a one-character value comes back padded with a trailing space.
                entity.Property(e => e.Ctpsuf)
                    .HasMaxLength(2)
                    .IsUnicode(false)
                    .IsFixedLength()
                    .HasColumnName("CTPSUF");

                // The explicit datetime type has coarser precision than a .NET DateTime, so
                // fractions finer than about 3 ms are rounded when saved.
                entity.Property(e => e.Dataadmissao)
                    .HasColumnType("datetime")
                    .HasColumnName("DATAADMISSAO");

                entity.Property(e => e.Datainativacao)
                    .HasColumnType("datetime")
                    .HasColumnName("DATAINATIVACAO");

                entity.Property(e => e.Datanascimento)
                    .HasColumnType("datetime")
                    .HasColumnName("DATANASCIMENTO");

                entity.Property(e => e.Descformacao)
                    .HasMaxLength(100)
                    .IsUnicode(false)
                    .HasColumnName("DESCFORMACAO");

                entity.Property(e => e.Eleitoralsessao)
                 .HasMaxLength(4)
                 .IsUnicode(false)
                 .IsFixedLength()
                 .HasColumnName("ELEITORALSESSAO");

                entity.Property(e => e.Eleitoraltitulo)
                    .HasMaxLength(20)
                    .IsUnicode(false)
                    .HasColumnName("ELEITORALTITULO");

                // The electoral zone is fixed at three characters, so a value such as "12" is
                // stored padded as "12 ", and the session column above behaves the same way at
                // four.
                entity.Property(e => e.Eleitoralzona)
                .HasMaxLength(3)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("ELEITORALZONA");

                entity.Property(e => e.Idenderecopessoa).HasColumnName("IDENDERECOPESSOA");

            entity.Property(e => e.Idescolaridade).HasColumnName("IDESCOLARIDADE");

                entity.Property(e => e.Idestadocivil).HasColumnName("IDESTADOCIVIL");

                entity.Property(e => e.Isplanosaude).HasColumnName("ISPLANOSAUDE");

                entity.Property(e => e.Matricula).HasColumnName("MATRICULA");

                entity.Property(e => e.Medicacoes)
                    .HasMaxLength(50)
                    .IsUnicode(false)
                    .HasColumnName("MEDICACOES");

                entity.Property(e => e.Nomecompleto)
                    .HasMaxLength(100)
                    .IsUnicode(false)
                    .HasColumnName("NOMECOMPLETO");

                entity.Property(e => e.Pis)
                    .HasMaxLength(20)
                    .IsUnicode(false)
                    .HasColumnName("PIS");

                // The IdSexo property is stored in a column named SEXO, not IDSEXO as in the
                // dependent mapping. It is a one-character fixed-length value and also the foreign
                // key to the sex entity below.
                entity.Property(e => e.IdSexo)
                   .HasMaxLength(1)
                   .IsUnicode(false)
                   .IsFixedLength()
                   .HasColumnName("SEXO");

                entity.Property(e => e.Tiposanguinio)
                    .HasMaxLength(5)
                    .IsUnicode(false)
                    .HasColumnName("TIPOSANGUINIO");

                entity.Property(e => e.Email)
                  .HasMaxLength(100)
                  .IsUnicode(false)
                  .HasColumnName("EMAIL");

                entity.Property(e => e.Telefone)
                    .HasMaxLength(20)
                    .IsUnicode(false)
                    .HasColumnName("TELEFONE");

                entity.Property(e => e.Iswhatsapp)
                .HasColumnName("ISWHATSAPP");

                entity.Property(e => e.Idmotivoinativacao)
                .HasColumnName("IDMOTIVOINATIVACAO");

                // None of these five relationships calls OnDelete, so EF Core picks its default
                // delete behavior for each one from whether its foreign-key property is nullable.
                entity.HasOne(d => d.EnderecoPessoaNavigation)
                    .WithMany(p => p.FuncionariosNavigation)
                    .HasForeignKey(d => d.Idenderecopessoa)
                    .HasConstraintName("FK_FUNCIONARIO_ENDERECO");

                entity.HasOne(d => d.EscolaridadeNavigation)
                    .WithMany(p => p.Funcionarios)
                    .HasForeignKey(d => d.Idescolaridade)
                    .HasConstraintName("FK_FUNCIONARIO_ESCOLARIDADE");

                entity.HasOne(d => d.EstadoCivilNavigation)
                    .WithMany(p => p.Funcionarios)
                    .HasForeignKey(d => d.Idestadocivil)
                    .HasConstraintName("FK_FUNCIONARIO_ESTADOCIVIL");

                entity.HasOne(d => d.SexoNavigation)
                    .WithMany(p => p.Funcionarios)
                    .HasForeignKey(d => d.IdSexo)
                    .HasConstraintName("FK_FUNCIONARIO_SEXO");

            // Idmotivoinativacao links to the inactivation reason. It is mapped alongside Ativo
            // and Datainativacao, but this configuration adds no rule tying their values together.
            entity.HasOne(d => d.FuncionarioMotivoInativacaoNavigation)
                .WithMany(p => p.Funcionarios)
                .HasForeignKey(d => d.Idmotivoinativacao)
                .HasConstraintName("FK_FUNCIONARIO_MOTIVOINATIVACAO");
        }
    }
}
