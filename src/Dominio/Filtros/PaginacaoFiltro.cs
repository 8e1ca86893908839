namespace ValriRex.Foco.Backend.Dominio.Filtros;

/// <summary>
/// Página pedida numa consulta paginada: a primeira página é a 1.
/// </summary>
public class PaginacaoFiltro
{
    public int Pagina { get; set; }

    public int TamanhoPagina { get; set; }
}
