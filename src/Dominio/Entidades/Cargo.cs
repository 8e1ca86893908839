/*
 * Role entity: an integer key plus the company links, employee positions and
 * FuncionarioPosicaoAtivo rows that refer to it, each collection starting as an empty list.
 */
using System;
using System.Collections.Generic;
using ValriRex.Foco.Backend.Dominio.Views;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Cargo
{
    public int Idcargo { get; set; }

    public virtual ICollection<EmpresaCargo> Empresacargos { get; set; } = new List<EmpresaCargo>();

    public virtual ICollection<FuncionarioPosicao> Funcionarioposicaos { get; set; } = new List<FuncionarioPosicao>();

    public virtual ICollection<FuncionarioPosicaoAtivo> FuncionarioPosicaoAtivos { get; set; } = new List<FuncionarioPosicaoAtivo>();
}
