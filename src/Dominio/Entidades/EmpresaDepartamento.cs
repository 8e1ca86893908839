/*
 * Link between one Empresa and one Departamento by their integer keys. Both navigations are
 * non-nullable and hold null! until they are assigned.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class EmpresaDepartamento
{
    public int Idempdepartamento { get; set; }

    public int Idemp { get; set; }

    public int Iddepartamento { get; set; }

    public virtual Departamento IddepartamentoNavigation { get; set; } = null!;

    public virtual Empresa IdempNavigation { get; set; } = null!;
}
