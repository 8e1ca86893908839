/*
 * LOG row. Program.cs finds an employee's rows by Descorigem "FUNCIONARIO" with Idorigem holding
 * the id as text. Idusuario is optional.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Log
{
    public int Idlog { get; set; }

    public string? Caminhoorigem { get; set; }

    public DateTime? Data { get; set; }

    public string? Descorigem { get; set; }

    public string? Descricao { get; set; }

    public string? Idorigem { get; set; }

    public int? Idusuario { get; set; }

    public virtual Aspnetuser? IdusuarioNavigation { get; set; }
}
