/*
 * Row of the vacation due-date view, one per employee, read through
 * Funcionario_VencimentoFeriasView with a navigation back to the employee.
 */
using System;
using System.Collections.Generic;
using ValriRex.Foco.Backend.Dominio.Entidades;

namespace ValriRex.Foco.Backend.Dominio.Views;

public partial class Funcionario_VencimentoFerias
{
    public int IdFuncionario { get; set; }

    public DateTime? DataVencimentoFerias { get; set; }

    public virtual Funcionario IdfuncionarioNavigation { get; set; } = null!;
}
