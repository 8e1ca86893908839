/*
 * One employee's line in a top-up batch: required keys to the batch, employee and card type, plus
 * card number, notes, day counts, money amounts, and IsFerias and IsAvulso flags.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Recargavaletransporteitem
{
    public int Idrecargaitem { get; set; }

    public int Idrecarga { get; set; }

    public int Idfuncionario { get; set; }

    public int Idtipocartao { get; set; }

    public string? Numerocartao { get; set; }

    public string? Observacao { get; set; }

    public int? Quantidadedias { get; set; }

    public int? Quantidadediasmargem { get; set; }

    /// <summary>
    /// Every amount is decimal?, and this class stores each one as given without deriving any of
    /// them from the day counts or Valortarifapordia.
    /// </summary>
    public decimal? Valormargem { get; set; }

    public decimal? Valorprevisto { get; set; }

    public decimal? Valorrecarregado { get; set; }

    public decimal? Valorsaldoatual { get; set; }

    public decimal? Valortarifapordia { get; set; }

    public bool? IsFerias { get; set; }

    public bool? IsAvulso { get; set; }

    public virtual Recargavaletransporte IdrecargaNavigation { get; set; } = null!;

    public virtual Funcionariovaletransportetipocartao IdtipocartaoNavigation { get; set; } = null!;

    public virtual Funcionario IdfuncionarioNavigation { get; set; } = null!;
}
