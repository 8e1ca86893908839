// Stand-in for the maker's utilities library (ValriRex.Utilitarios.Backend.Funcoes), which is not
// available here: it holds only the member that the data layer calls.
using System;

namespace ValriRex.Utilitarios.Backend.Funcoes;

public static class DataHora_SemFusoHorario
{
    /// <summary>
    /// Data e hora locais atuais, sem fuso horário (DateTimeKind.Unspecified).
    /// </summary>
    public static DateTime DataHoraAtual()
    {
        return DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
    }
}
