/*
 * Position held by an employee: required keys to the employee, company, department and role, an
 * optional start date and salary, and an optional FuncionarioPosicaoAtivo navigation.
 */
using System;
using System.Collections.Generic;
using ValriRex.Foco.Backend.Dominio.Views;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class FuncionarioPosicao
{
    public int Idposicao { get; set; }

    public DateTime? Datainicio { get; set; }

    public int Idcargo { get; set; }

    public int Iddepartamento { get; set; }

    public int Idemp { get; set; }

    public int Idfuncionario { get; set; }

    /// <summary>
    /// Valorsalario is decimal?, so a missing salary reads as null, not as zero.
    /// </summary>
    public decimal? Valorsalario { get; set; }

    public virtual Cargo IdcargoNavigation { get; set; } = null!;

    public virtual Departamento IddepartamentoNavigation { get; set; } = null!;

    public virtual Empresa IdempNavigation { get; set; } = null!;

    public virtual Funcionario IdfuncionarioNavigation { get; set; } = null!;

    public virtual FuncionarioPosicaoAtivo? FuncionarioPosicaoAtivoNavigation { get; set; }
}
