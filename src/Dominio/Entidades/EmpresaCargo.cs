/*
 * Link between one Empresa and one Cargo, keyed by Idempcargo. EmpresaCargoConfiguracao makes each
 * (Idemp, Idcargo) pair unique.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class EmpresaCargo
{
    public int Idempcargo { get; set; }

    public int Idemp { get; set; }

    public int Idcargo { get; set; }

    public virtual Cargo IdcargoNavigation { get; set; } = null!;

    public virtual Empresa IdempNavigation { get; set; } = null!;
}
