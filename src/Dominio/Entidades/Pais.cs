/*
 * Country: an integer key, an optional description, and its states, starting as an empty list.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Pais
{
    public int Idpais { get; set; }

    public string? Descricao { get; set; }

    public virtual ICollection<Estado> Estados { get; set; } = new List<Estado>();
}
