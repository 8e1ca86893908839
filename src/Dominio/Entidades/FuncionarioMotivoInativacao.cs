/*
 * Inactivation reason: an integer key, an optional description, a nullable Ativo flag, and the
 * employees that carry this reason.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class FuncionarioMotivoInativacao
{
    public int Idmotivoinativacao { get; set; }

    public string? Descricao { get; set; }

    public bool? Ativo { get; set; }

    public virtual ICollection<Funcionario> Funcionarios { get; set; } = new List<Funcionario>();
}
