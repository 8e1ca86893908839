// The caller's part, against the database of scripts/banco.sh: each step on a context of its own,
// as a request would have it, with the connection of ConnectionStrings__FocoContext.
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dados.Entidades;
using ValriRex.Foco.Backend.Dados.Repositorios;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;

// One LogRepositorio serves every repository created below.
var logRepositorio = new LogRepositorio();
// The first 8 hex digits of a new GUID ("N" format has no hyphens) are added to the names, so the
// later queries can pick this run's rows with EndsWith(marca).
string marca = Guid.NewGuid().ToString("N")[..8];
var ana = new Funcionario { Nomecompleto = "Ana " + marca, Matricula = 1, Dataadmissao = new DateTime(2020, 3, 10) };
var bruno = new Funcionario { Nomecompleto = "Bruno " + marca, Matricula = 2, Dataadmissao = new DateTime(2021, 7, 1) };

using (var ctx = new FocoContext())
{
    var repositorio = new BaseGeraLogRepositorio<Funcionario>(ctx, logRepositorio);
    // The steps below read ana.Idfuncionario and bruno.Idfuncionario, so they rely on Insert
    // leaving the generated keys on these objects.
    repositorio.Insert(ana, null);
    repositorio.Insert(bruno, null);
}

Funcionario atual;
using (var ctx = new FocoContext())
    atual = ctx.Funcionarios.AsNoTracking().Single(f => f.Idfuncionario == ana.Idfuncionario);
// Same key as Ana, with a changed name and admission date.
var novo = new Funcionario { Idfuncionario = ana.Idfuncionario, Nomecompleto = "Ana Souza " + marca, Matricula = 1, Dataadmissao = new DateTime(2020, 3, 16) };
using (var ctx = new FocoContext())
    new BaseGeraLogRepositorio<Funcionario>(ctx, logRepositorio).Update(novo, atual, ana.Idfuncionario, null);

using (var ctx = new FocoContext())
{
    var repositorio = new BaseGeraLogRepositorio<Funcionario>(ctx, logRepositorio);
    // Ordering by Matricula puts Ana (1) before Bruno (2) among this run's rows.
    var pagina = repositorio.Select(out int total, f => f.Nomecompleto!.EndsWith(marca), q => q.OrderBy(f => f.Matricula), null,
                                    new PaginacaoFiltro { Pagina = 1, TamanhoPagina = 1 });
    Console.WriteLine($"Página 1 de tamanho 1: {string.Join(", ", pagina.Select(f => f.Nomecompleto))} (total {total})");

    // Groups this run's rows by admission year and formats each group as "year: count". Ana and
    // Bruno were admitted in different years, so each gets an entry of her or his own.
    var grupos = repositorio.SelectGroupBy(f => f.Nomecompleto!.EndsWith(marca), null, null,
                                           f => f.Dataadmissao!.Value.Year, g => $"{g.Key}: {g.Count()}");
    Console.WriteLine($"Admissões por ano: {string.Join("; ", grupos)}");

    // Bruno is read by key in this same context, and that object is passed to Delete.
    repositorio.Delete(repositorio.SelectById(bruno.Idfuncionario), null);
}

using (var ctx = new FocoContext())
{
    // Idorigem is text, so the keys are compared as strings.
    string idAna = ana.Idfuncionario.ToString(), idBruno = bruno.Idfuncionario.ToString();
    foreach (var log in ctx.Logs.Where(l => l.Descorigem == "FUNCIONARIO" && (l.Idorigem == idAna || l.Idorigem == idBruno)).OrderBy(l => l.Idlog))
        Console.WriteLine($"LOG {log.Idlog} [{log.Idorigem}] {log.Data:dd/MM/yyyy HH:mm:ss} {log.Descricao}");
}

Console.WriteLine($"Data atual do servidor: {DataAtualRepositorio.getDataAtual():dd/MM/yyyy HH:mm:ss}");
