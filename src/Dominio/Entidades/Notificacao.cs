/*
 * Notification to one user: required type and user keys with their navigations, an optional date
 * and text, and a nullable IsVisualizado flag.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Notificacao
{
    public int IdNotificacao { get; set; }

    public DateTime? Data { get; set; }

    public string? Descricao { get; set; }

    public int IdTipoNotificacao { get; set; }

    public int IdUsuario { get; set; }

    public bool? IsVisualizado { get; set; }

    public virtual NotificacaoTipo NotificacaoTipoNavigation { get; set; } = null!;

    public virtual Aspnetuser UsuarioNavigation { get; set; } = null!;
}
