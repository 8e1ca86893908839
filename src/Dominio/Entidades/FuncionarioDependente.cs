/*
 * Dependent of an employee: required keys to the employee and to a dependent type, an optional
 * text key to Sexo, and nullable personal data.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class FuncionarioDependente
{
    public int Iddependente { get; set; }

    public string? Carteiraidentidade { get; set; }

    public string? Cpf { get; set; }

    public DateTime? Datanascimento { get; set; }

    public int Iddependentetipo { get; set; }

    public int Idfuncionario { get; set; }

    public string? Nomecompleto { get; set; }

    public string? IdSexo { get; set; }

    /// <summary>
    /// Ativo is nullable, so a dependent can be marked neither active nor inactive.
    /// </summary>
    public bool? Ativo { get; set; }

    public virtual FuncionarioDependenteTipo IddependentetipoNavigation { get; set; } = null!;

    public virtual Funcionario IdfuncionarioNavigation { get; set; } = null!;

    public virtual Sexo? SexoNavigation { get; set; }
}
