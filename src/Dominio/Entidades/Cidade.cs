/*
 * City entity that carries only its integer key, Idcidade.
 */
using System;
using System.Collections.Generic;

namespace ValriRex.Foco.Backend.Dominio.Entidades;

public partial class Cidade
{
    public int Idcidade { get; set; }
}
