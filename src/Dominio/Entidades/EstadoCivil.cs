/*
 * Marital status: an integer key, an optional description, and the employees linked to it,
 * starting as an empty list.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class EstadoCivil
{
    public int Idestadocivil { get; set; }

    public string? Descricao { get; set; }

    public virtual ICollection<Funcionario> Funcionarios { get; set; } = new List<Funcionario>();
}
