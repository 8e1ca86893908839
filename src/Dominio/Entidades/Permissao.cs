/*
 * Permission: an integer key, a nullable Ativo flag and description, and the profile links that
 * refer to it, starting as an empty list.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Permissao
{
    public int Idpermissao { get; set; }

    public bool? Ativo { get; set; }

    public string? Descricao { get; set; }

    public virtual ICollection<UsuarioPerfilPermissao> Usuarioperfilpermissaos { get; set; } = new List<UsuarioPerfilPermissao>();
}
