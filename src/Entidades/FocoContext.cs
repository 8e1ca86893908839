/*
 * FocoContext is the EF Core context for the Foco database. It exposes one DbSet per mapped entity
 * plus two sets backed by views. It takes its provider either from injected options or, when none
 * are given, from an environment variable read in OnConfiguring. It builds its model in
 * OnModelCreating by applying one configuration class per type. EF runs OnConfiguring before the
 * model is needed and runs OnModelCreating once per context type, caching the result.
 */
using System;
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dados.Configuracoes.Entidades;
using ValriRex.Foco.Backend.Dados.Configuracoes.Views;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Views;

namespace ValriRex.Foco.Backend.Dados.Entidades;

public class FocoContext : DbContext
{
    /// <summary>
    /// Parameterless constructor, so the context can be created without injected options. Used this
    /// way, OnConfiguring connects it to MySQL with the connection string of the environment
    /// variable ConnectionStrings__FocoContext.
    /// </summary>
    public FocoContext()
    {
    }

    /// <summary>
    /// Constructor for dependency injection; the options already carry the provider and connection
    /// string, so OnConfiguring skips its own setup.
    /// </summary>
    public FocoContext(DbContextOptions<FocoContext> options)
        : base(options)
    {
    }

    public virtual DbSet<Aspnetuser> Aspnetusers { get; set; }

    public virtual DbSet<Cargo> Cargos { get; set; }

    public virtual DbSet<Cidade> Cidades { get; set; }

    public virtual DbSet<Departamento> Departamentos { get; set; }

    public virtual DbSet<Empresa> Empresas { get; set; }

    public virtual DbSet<EmpresaCargo> Empresacargos { get; set; }

    public virtual DbSet<EmpresaDepartamento> Empresadepartamentos { get; set; }

    public virtual DbSet<EnderecoPessoa> EnderecoPessoas { get; set; }

    public virtual DbSet<Escolaridade> Escolaridades { get; set; }

    public virtual DbSet<Estado> Estados { get; set; }

    public virtual DbSet<EstadoCivil> Estadocivils { get; set; }

    public virtual DbSet<Funcionario> Funcionarios { get; set; }

    public virtual DbSet<FuncionarioAfastamento> Funcionarioafastamentos { get; set; }

    public virtual DbSet<FuncionarioDependenteTipo> Funcionariodependentetipos { get; set; }
    
    public virtual DbSet<FuncionarioExperiencia> Funcionarioexperiencia { get; set; }

    public virtual DbSet<FuncionarioFerias> Funcionarioferias { get; set; }

    public virtual DbSet<FuncionarioMotivoInativacao> Funcionariomotivoinativacao { get; set; }

    public virtual DbSet<FuncionarioPosicao> Funcionarioposicaos { get; set; }

    public virtual DbSet<Funcionariovaletransporte> Funcionariovaletransportes { get; set; }

    public virtual DbSet<Funcionariovaletransportetipocartao> Funcionariovaletransportetipocartaos { get; set; }

    public virtual DbSet<Log> Logs { get; set; }

    public virtual DbSet<Notificacao> Notificacaos { get; set; }

    public virtual DbSet<NotificacaoTipo> Notificacaotipos { get; set; }

    public virtual DbSet<Pais> Pais { get; set; }

    public virtual DbSet<Permissao> Permissaos { get; set; }

    public virtual DbSet<Recargavaletransporte> Recargavaletransportes { get; set; }

    public virtual DbSet<Recargavaletransporteitem> Recargavaletransporteitems { get; set; }

    public virtual DbSet<Sexo> Sexos { get; set; }

    public virtual DbSet<UsuarioPerfil> Usuarioperfils { get; set; }

    public virtual DbSet<UsuarioPerfilNotificacao> Usuarioperfilnotificacaos { get; set; }

    public virtual DbSet<UsuarioPerfilPermissao> UsuarioPerfilPermissaos { get; set; }

    /// <summary>
    /// Sets over views are backed by the mappings in the Views configuration classes; migrations
    /// create no tables for them.
    /// </summary>
    public virtual DbSet<FuncionarioPosicaoAtivo> FuncionarioposicaosAtivoView { get; set; }

    public virtual DbSet<Funcionario_VencimentoFerias> Funcionario_VencimentoFeriasView { get; set; }

    /// <summary>
    /// Used only when the options are not already configured, as with the parameterless constructor.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // IsConfigured is true when options came through the second constructor, so the
        // environment variable is read only for contexts built without options.
        if (!optionsBuilder.IsConfigured)
        {
            // The variable name is the environment-variable form of the configuration key
            // ConnectionStrings:FocoContext.
            string? conexao = Environment.GetEnvironmentVariable("ConnectionStrings__FocoContext");
            // AutoDetect opens a connection to read the server version. This path therefore needs
            // the database to be reachable, and it costs a round trip each time a context built
            // this way is configured.
            optionsBuilder.UseMySql(conexao, ServerVersion.AutoDetect(conexao));
        }
    }

    /// <summary>
    /// EF calls this once per context type and reuses the cached model, so changes made here affect
    /// every instance.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Model-wide default collation, applied to text columns when the schema is created by
        // migrations; the same case-insensitive collation as the database of schema.sql. A
        // per-property collation in a configuration class overrides it.
        modelBuilder.UseCollation("utf8mb4_general_ci");

        // Each ApplyConfiguration call returns the same ModelBuilder, which lets the calls chain.
        // When two classes configure the same property, the later call wins. Relationships
        // declared from both ends, such as the view navigations, merge into one relationship. A
        // type configured here belongs to the model even when no DbSet property above exposes it.
        modelBuilder
            .ApplyConfiguration(new AspNetUserConfiguration()) 
            .ApplyConfiguration(new CargoConfiguracao()) 
            .ApplyConfiguration(new CidadeConfiguracao()) 
            .ApplyConfiguration(new DepartamentoConfiguracao())
            .ApplyConfiguration(new EmpresaCargoConfiguracao()) 
            .ApplyConfiguration(new EmpresaConfiguracao()) 
            .ApplyConfiguration(new EmpresaDepartamentoConfiguracao())
            .ApplyConfiguration(new EnderecoPessoaConfiguracao()) 
            .ApplyConfiguration(new EscolaridadeConfiguracao()) 
            .ApplyConfiguration(new EstadoCivilConfiguracao()) 
            .ApplyConfiguration(new EstadoConfiguracao())  
            .ApplyConfiguration(new FuncionarioAfastamentoConfiguracao())
            .ApplyConfiguration(new FuncionarioConfiguracao())
            .ApplyConfiguration(new FuncionarioDependenteConfiguracao())
            .ApplyConfiguration(new FuncionarioDependenteTipoConfiguracao())
            .ApplyConfiguration(new FuncionarioExperienciaConfiguracao())
            .ApplyConfiguration(new FuncionarioFeriasConfiguracao())
            .ApplyConfiguration(new FuncionarioMotivoInativacaoConfiguracao())
            .ApplyConfiguration(new FuncionarioPosicaoConfiguracao())
            .ApplyConfiguration(new FuncionarioValeTransporteConfiguration())
            .ApplyConfiguration(new FuncionarioValeTransporteTipoCartaoConfiguration())
            .ApplyConfiguration(new LogConfiguracao()) 
            .ApplyConfiguration(new NotificacaoConfiguracao()) 
            .ApplyConfiguration(new NotificacaoTipoConfiguracao()) 
            .ApplyConfiguration(new PaisConfiguracao()) 
            .ApplyConfiguration(new PermissaoConfiguracao()) 
            .ApplyConfiguration(new RecargaValeTransporteConfiguration())
            .ApplyConfiguration(new RecargaValeTransporteItemConfiguration())
            .ApplyConfiguration(new SexoConfiguracao()) 
            .ApplyConfiguration(new UsuarioPerfilConfiguracao()) 
            .ApplyConfiguration(new UsuarioPerfilNotificacaoConfiguracao())
            .ApplyConfiguration(new UsuarioPerfilPermissaoConfiguracao())
            .ApplyConfiguration(new FuncionarioPosicaoAtivoConfiguracao())
            .ApplyConfiguration(new Funcionario_VencimentoFeriasConfiguracao());

    }

}
