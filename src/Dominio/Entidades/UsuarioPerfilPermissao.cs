/*
 * Link between a profile and a permission. Unlike the notification link, both of its keys and both
 * of its navigations are nullable.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class UsuarioPerfilPermissao
{
    public int Idusuarioperfilpermissao { get; set; }

    public int? Idperfil { get; set; }

    public int? Idpermissao { get; set; }

    public virtual UsuarioPerfil? IdperfilNavigation { get; set; }

    public virtual Permissao? IdpermissaoNavigation { get; set; }
}
