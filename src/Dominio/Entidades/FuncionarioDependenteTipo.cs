/*
 * Dependent type: an integer key, an optional description, and the dependents of that type,
 * starting as an empty list.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class FuncionarioDependenteTipo
{
    public int Iddependentetipo { get; set; }

    public string? Descricao { get; set; }

    public virtual ICollection<FuncionarioDependente> Funcionariodependentes { get; set; } = new List<FuncionarioDependente>();
}
