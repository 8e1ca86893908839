/*
 * Trial period of one employee: a start date, two limit dates and a nullable IsEfetivado flag.
 * Every field except the two ids is nullable.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class FuncionarioExperiencia
{
    public int IdExperiencia { get; set; }

    public DateTime? DataInicio { get; set; }

    public DateTime? DataLimite01 { get; set; }

    public DateTime? DataLimite02 { get; set; }

    public int IdFuncionario { get; set; }

    public bool? IsEfetivado { get; set; }

    public virtual Funcionario FuncionarioNavigation { get; set; } = null!;
}
