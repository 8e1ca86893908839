/*
 * Transport pass of one employee: required employee and card-type keys, card and line numbers
 * stored as text, and nullable Quantidadepordia and Valortarifa.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Funcionariovaletransporte
{
    public int Idvaletransporte { get; set; }

    public int Idfuncionario { get; set; }

    public int Idtipocartao { get; set; }

    public string? Numerocartao { get; set; }

    public string? Numerolinha { get; set; }

    public int? Quantidadepordia { get; set; }

    public decimal? Valortarifa { get; set; }

    public virtual Funcionario IdfuncionarioNavigation { get; set; } = null!;

    public virtual Funcionariovaletransportetipocartao IdtipocartaoNavigation { get; set; } = null!;
}
