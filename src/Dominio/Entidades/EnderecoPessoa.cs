/*
 * Address entity: nullable postal fields, optional city and country keys with their navigations, a
 * state navigation, and the employees that use this address.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class EnderecoPessoa
{
    public int Idenderecopessoa { get; set; }

    public string? Cep { get; set; }

    public string? Complemento { get; set; }

    public int? Idcidade { get; set; }

    public int? Idpais { get; set; }

    public string? Numero { get; set; }

    public string? Bairro { get; set; }

    public string? Rua { get; set; }

    /// <summary>
    /// Uf is text, like Estado.Sigla, while the city and the country are referenced by integer ids.
    /// </summary>
    public string? Uf { get; set; }

    public virtual Cidade? CidadeNavigation { get; set; }

    public virtual Pais? PaisNavigation { get; set; }

    public virtual Estado? EstadoNavigation { get; set; }

    public virtual ICollection<Funcionario> FuncionariosNavigation { get; set; } = new List<Funcionario>();
}
