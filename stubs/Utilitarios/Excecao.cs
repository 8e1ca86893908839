// Stand-in for the maker's utilities library (ValriRex.Utilitarios.Backend.Funcoes), which is not
// available here: it holds only the member that the data layer calls.
using System;

namespace ValriRex.Utilitarios.Backend.Funcoes;

public static class Excecao
{
    /// <summary>
    /// Devolve a exceção recebida, para que o chamador a lance.
    /// </summary>
    public static Exception LancarExcecao(Exception excecao)
    {
        return excecao;
    }
}
