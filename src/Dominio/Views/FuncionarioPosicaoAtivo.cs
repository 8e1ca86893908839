/*
 * Row type for the position-in-force view, read through FuncionarioposicaosAtivoView. The tests
 * expect one row per employee, the one with the latest Datainicio, and carry navigations to its
 * cargo, department, company, employee and underlying position.
 */
using System;
using System.Collections.Generic;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dominio.Views;

public partial class FuncionarioPosicaoAtivo
{
    public int Idposicao { get; set; }

    public DateTime? Datainicio { get; set; }

    public int? Idcargo { get; set; }

    public int? Iddepartamento { get; set; }

    public int? Idemp { get; set; }

    public int? Idfuncionario { get; set; }

    public decimal? Valorsalario { get; set; }

    public virtual Cargo? IdcargoNavigation { get; set; }

    public virtual Departamento? IddepartamentoNavigation { get; set; }

    public virtual Empresa? IdempNavigation { get; set; }

    public virtual Funcionario? IdfuncionarioNavigation { get; set; }

    public virtual FuncionarioPosicao FuncionarioPosicaoNavigation { get; set; } = null!;
}
