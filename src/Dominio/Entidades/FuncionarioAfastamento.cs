/*
 * Leave of absence for one employee, with a required IdFuncionario and optional dates, Cid,
 * description and day count.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class FuncionarioAfastamento
{
    public int IdAfastamento { get; set; }

    public string? Cid { get; set; }

    public DateTime? DataFim { get; set; }

    public DateTime? DataInicio { get; set; }

    public string? Descricao { get; set; }

    /// <summary>
    /// DiasAfastamento is stored on its own, and nothing here computes it from DataInicio and
    /// DataFim.
    /// </summary>
    public int? DiasAfastamento { get; set; }

    public int IdFuncionario { get; set; }

    public virtual Funcionario FuncionarioNavigation { get; set; } = null!;
}
