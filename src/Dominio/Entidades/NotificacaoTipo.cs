/*
 * Notification type: nullable Ativo, Categoria, Descricao and PeriodoNotificacao, plus the
 * notifications of this type and the profiles linked to it. Both collections start empty.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class NotificacaoTipo
{
    public int IdTipoNotificacao { get; set; }

    public bool? Ativo { get; set; }

    public string? Categoria { get; set; }

    public string? Descricao { get; set; }

    public int? PeriodoNotificacao { get; set; }

    public virtual ICollection<Notificacao> Notificacoes { get; set; } = new List<Notificacao>();

    public virtual ICollection<UsuarioPerfilNotificacao> UsuarioPerfilNotificacoes { get; set; } = new List<UsuarioPerfilNotificacao>();
}
