/*
 * User profile: an integer key, a nullable Ativo flag and description, and its notification-type
 * and permission links, each starting as an empty list.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class UsuarioPerfil
{
    public int IdPerfil { get; set; }

    public bool? Ativo { get; set; }

    public string? Descricao { get; set; }

    public virtual ICollection<UsuarioPerfilNotificacao> UsuarioPerfilNotificacoes { get; set; } = new List<UsuarioPerfilNotificacao>();

    public virtual ICollection<UsuarioPerfilPermissao> Usuarioperfilpermissaos { get; set; } = new List<UsuarioPerfilPermissao>();
}
