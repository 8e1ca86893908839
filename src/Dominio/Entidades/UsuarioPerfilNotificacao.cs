/*
 * Link between a profile and a notification type. Both keys are required, and both navigations are
 * non-nullable and hold null! until they are assigned.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class UsuarioPerfilNotificacao
{
    public int IdPerfilNotificacao { get; set; }

    public int IdPerfil { get; set; }

    public int IdTipoNotificacao { get; set; }

    public virtual UsuarioPerfil UsuarioPerfilNavigation { get; set; } = null!;

    public virtual NotificacaoTipo NotificacaoTipoNavigation { get; set; } = null!;
}
