/*
 * State entity identified by the non-nullable Sigla string, with nullable tax, code and name
 * fields and an optional country key and navigation.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Estado
{
    public string Sigla { get; set; } = null!;

    public decimal? Aliqinterna { get; set; }

    public string? Codibge { get; set; }

    public decimal? Fcp { get; set; }

    public int? Idpais { get; set; }

    public int? Idregiaopreco { get; set; }

    public string? Nome { get; set; }

    public virtual Pais? PaisNavigation { get; set; }
}
