/*
 * Card type for transport passes: an integer key, a nullable Ativo flag, a description, and the
 * passes and top-up items that use this type, both starting empty.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Funcionariovaletransportetipocartao
{
    public int Idtipocartao { get; set; }

    public bool? Ativo { get; set; }

    public string? Descricao { get; set; }

    public virtual ICollection<Funcionariovaletransporte> Funcionariovaletransportes { get; set; } = new List<Funcionariovaletransporte>();

    public virtual ICollection<Recargavaletransporteitem> Recargavaletransporteitems { get; set; } = new List<Recargavaletransporteitem>();
}
