// Stand-in for the maker's utilities library (ValriRex.Utilitarios.Backend.Funcoes), which is not
// available here: it holds only the member that the data layer calls.
using System;
using System.Globalization;

namespace ValriRex.Utilitarios.Backend.Funcoes;

public static class Conversor
{
    /// <summary>
    /// Converte um número, ou um texto numérico, em int; devolve 0 quando o valor não é nenhum dos dois.
    /// </summary>
    public static int ToInt(object valor)
    {
        try
        {
            return Convert.ToInt32(valor, CultureInfo.InvariantCulture);
        }
        catch (Exception exe) when (exe is FormatException or InvalidCastException or OverflowException)
        {
            return 0;
        }
    }
}
