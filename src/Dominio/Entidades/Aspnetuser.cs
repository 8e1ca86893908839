/*
 * User entity holding only its integer key and the collections of logs, notifications and
 * transport top-ups that refer to that user.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Aspnetuser
{
    public int Id { get; set; }

    public virtual ICollection<Log> Logs { get; set; } = new List<Log>();

    public virtual ICollection<Notificacao> Notificacoes { get; set; } = new List<Notificacao>();

    public virtual ICollection<Recargavaletransporte> Recargavaletransportes { get; set; } = new List<Recargavaletransporte>();
}
