/*
 * Employee entity: documents, dates, contact data, and nullable keys to address, schooling,
 * marital status, sex and inactivation reason, each key with an optional navigation. Single
 * navigations to FuncionarioPosicaoAtivo and Funcionario_VencimentoFerias sit beside collections
 * of leaves, dependents, trial periods, vacations, positions, transport passes and top-up items.
 * Every scalar except Idfuncionario is nullable, and every collection starts as an empty list.
 */
using System;
using System.Collections.Generic;
using ValriRex.Foco.Backend.Dominio.Views;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Funcionario
{
    /// <summary>
    /// Program.cs reads this key after Insert and uses its string form to find the employee's LOG
    /// rows through Idorigem.
    /// </summary>
    public int Idfuncionario { get; set; }

    public string? Alergias { get; set; }

    /// <summary>
    /// Ativo, Datainativacao and Idmotivoinativacao are separate nullable fields, and this class
    /// does nothing to keep them consistent with each other.
    /// </summary>
    public bool? Ativo { get; set; }

    public string? Carteiraidentidade { get; set; }

    public string? Cpf { get; set; }

    public int? Ctpsnumero { get; set; }

    public string? Ctpsserie { get; set; }

    public string? Ctpsuf { get; set; }

    /// <summary>
    /// Program.cs groups by Dataadmissao!.Value.Year, and Nullable.Value throws
    /// InvalidOperationException for an employee whose date is null.
    /// </summary>
    public DateTime? Dataadmissao { get; set; }

    public DateTime? Datainativacao { get; set; }

    public DateTime? Datanascimento { get; set; }

    public string? Descformacao { get; set; }

    public string? Eleitoralsessao { get; set; }

    public string? Eleitoraltitulo { get; set; }

    public string? Eleitoralzona { get; set; }

    public int? Idenderecopessoa { get; set; }

    public int? Idescolaridade { get; set; }

    public int? Idestadocivil { get; set; }

    public bool? Isplanosaude { get; set; }

    public int? Matricula { get; set; }

    public string? Medicacoes { get; set; }

    public string? Nomecompleto { get; set; }

    public string? Pis { get; set; }

    /// <summary>
    /// IdSexo is text, like Sexo.IdSexo, rather than an integer id.
    /// </summary>
    public string? IdSexo { get; set; }

    public string? Tiposanguinio { get; set; }

    public string? Email { get; set; }

    public string? Telefone { get; set; }

    public bool? Iswhatsapp { get; set; }

    public int? Idmotivoinativacao { get; set; }

    public virtual EnderecoPessoa? EnderecoPessoaNavigation { get; set; }

    public virtual Escolaridade? EscolaridadeNavigation { get; set; }

    public virtual EstadoCivil? EstadoCivilNavigation { get; set; }

    public virtual Sexo? SexoNavigation { get; set; }

    public virtual FuncionarioMotivoInativacao? FuncionarioMotivoInativacaoNavigation { get; set; }

    public virtual FuncionarioPosicaoAtivo? FuncionarioPosicaoAtivoNavigation { get; set; }

    public virtual Funcionario_VencimentoFerias? Funcionario_VencimentoFeriasNavigation { get; set; }

    public virtual ICollection<FuncionarioAfastamento> Funcionarioafastamentos { get; set; } = new List<FuncionarioAfastamento>();

    public virtual ICollection<FuncionarioDependente> Funcionariodependentes { get; set; } = new List<FuncionarioDependente>();

    public virtual ICollection<FuncionarioExperiencia> Funcionarioexperiencia { get; set; } = new List<FuncionarioExperiencia>();

    public virtual ICollection<FuncionarioFerias> Funcionarioferias { get; set; } = new List<FuncionarioFerias>();

    public virtual ICollection<FuncionarioPosicao> Funcionarioposicaos { get; set; } = new List<FuncionarioPosicao>();

    public virtual ICollection<Funcionariovaletransporte> Funcionariovaletransportes { get; set; } = new List<Funcionariovaletransporte>();

    public virtual ICollection<Recargavaletransporteitem> Recargavaletransporteitems { get; set; } = new List<Recargavaletransporteitem>();
}
