/*
 * Vacation record of one employee: period, payment and return dates, DiasFerias and DiasAbono
 * counts, and an Is13Ferias flag. Every field except the two ids is nullable.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class FuncionarioFerias
{
    public int IdFerias { get; set; }

    public DateTime? DataFim { get; set; }

    public DateTime? DataInicio { get; set; }

    public DateTime? DataPagamento { get; set; }

    public int? DiasAbono { get; set; }

    public int IdFuncionario { get; set; }

    public bool? Is13Ferias { get; set; }

    public int? DiasFerias { get; set; }

    public DateTime? DataRetorno { get; set; }

    public virtual Funcionario FuncionarioNavigation { get; set; } = null!;
}
