/*
 * Transport top-up batch for a company, created by a user: required company and creator keys, a
 * nullable Ativo flag, creation and period dates, a day count, and its items.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Recargavaletransporte
{
    public int Idrecarga { get; set; }

    public bool? Ativo { get; set; }

    public DateTime? Datacriacao { get; set; }

    public DateTime? Datafim { get; set; }

    public DateTime? Datainicio { get; set; }

    public int? Quantidadedias { get; set; }

    public int Idemp { get; set; }

    public int Idusuariocriacao { get; set; }

    public virtual Empresa IdempNavigation { get; set; } = null!;

    public virtual Aspnetuser IdusuariocriacaoNavigation { get; set; } = null!;

    /// <summary>
    /// Items start as an empty list, so a new batch can collect them before it is saved.
    /// </summary>
    public virtual ICollection<Recargavaletransporteitem> Recargavaletransporteitems { get; set; } = new List<Recargavaletransporteitem>();
}
