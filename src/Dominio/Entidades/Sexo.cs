/*
 * Sex entity keyed by the text IdSexo, with a description and the employees and dependents that
 * refer to it, both collections starting empty.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Sexo
{
    public string IdSexo { get; set; } = null!;

    public string? Descricao { get; set; }

    public virtual ICollection<Funcionario> Funcionarios { get; set; } = new List<Funcionario>();

    public virtual ICollection<FuncionarioDependente> Funcionariodependentes { get; set; } = new List<FuncionarioDependente>();
}
