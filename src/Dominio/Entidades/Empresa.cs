/*
 * Company entity with many nullable settings and the collections of rows that point back at a
 * company. It can refer to other Empresa rows through IdempestoqueNavigation and
 * IdempfaturamentoNavigation, and it also holds the two Inverse collections of Empresa.
 */
using System;
using System.Collections.Generic;
using ValriRex.Foco.Backend.Dominio.Views;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Empresa
{
    public int Idemp { get; set; }

    /// <summary>
    /// Nullable bools have three states, so a check such as e.Ativo == true treats null the same as
    /// false.
    /// </summary>
    public bool? Ativo { get; set; }

    public int? Cnae { get; set; }

    public int? Codregimetributario { get; set; }

    public string? Contabilidadecnpjnfe { get; set; }

    public bool? Emitepedido { get; set; }

    public int? Idcliente { get; set; }

    public int? Idempestoque { get; set; }

    public int? Idempfaturamento { get; set; }

    public int? Idtrapadrao { get; set; }

    public bool? Isfaturafranquia { get; set; }

    public string? Logo { get; set; }

    public string? Nome { get; set; }

    public decimal? Percfatura { get; set; }

    public bool? Permitepersonalisado { get; set; }

    public string? Rntrc { get; set; }

    public bool? Usaemissornfse { get; set; }

    public bool? Usaimportadorxml { get; set; }

    public decimal? Valorfretectrc { get; set; }

    /// <summary>
    /// These self-references are null until they are assigned or loaded, even when the matching Id
    /// property holds a value.
    /// </summary>
    public virtual Empresa? IdempestoqueNavigation { get; set; }

    public virtual Empresa? IdempfaturamentoNavigation { get; set; }

    public virtual ICollection<Empresa> InverseIdempestoqueNavigation { get; set; } = new List<Empresa>();

    public virtual ICollection<Empresa> InverseIdempfaturamentoNavigation { get; set; } = new List<Empresa>();

    /// <summary>
    /// Collections start as empty lists, so links can be added to a new company without a null
    /// check. EmpresaCargoConfiguracao pairs Empresacargos with EmpresaCargo.IdempNavigation.
    /// </summary>
    public virtual ICollection<EmpresaCargo> Empresacargos { get; set; } = new List<EmpresaCargo>();

    public virtual ICollection<EmpresaDepartamento> Empresadepartamentos { get; set; } = new List<EmpresaDepartamento>();

    public virtual ICollection<FuncionarioPosicao> Funcionarioposicaos { get; set; } = new List<FuncionarioPosicao>();

    public virtual ICollection<FuncionarioPosicaoAtivo> FuncionarioPosicaoAtivos { get; set; } = new List<FuncionarioPosicaoAtivo>();

    public virtual ICollection<Recargavaletransporte> Recargavaletransportes { get; set; } = new List<Recargavaletransporte>();
}
