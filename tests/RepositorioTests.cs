/*
 * Integration tests for BaseRepositorio and the audited BaseGeraLogRepositorio, which also takes a
 * LogRepositorio and a user id and records Log rows for inserts, changed fields and deletes. Most
 * steps open a new FocoContext, so writes are checked through another context and updates receive
 * instances that context did not load. Queries run through both repositories by passing their
 * methods as delegates to one shared checker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using ValriRex.Foco.Backend.Dados.Entidades;
using ValriRex.Foco.Backend.Dados.Repositorios;
using ValriRex.Foco.Backend.Dominio.Entidades;
using ValriRex.Foco.Backend.Dominio.Filtros;
using Xunit;

namespace ValriRex.Foco.Backend.Dados.Testes;

/// <summary>
/// The plain and the audited repositories, joined as a caller joins them: each operation on a
/// context of its own, as a request would have it.
/// </summary>
public class RepositorioTests
{
    /// <summary>
    /// Saves an empty user and returns its generated Id, for tests that need a real user referenced
    /// from Log.Idusuario.
    /// </summary>
    private static int NovoUsuario()
    {
        using var ctx = new FocoContext();
        var usuario = new Aspnetuser();
        ctx.Aspnetusers.Add(usuario);
        ctx.SaveChanges();
        return usuario.Id;
    }

    /// <summary>Five employees named <paramref name="marca"/>, with Matricula 1 to 5.</summary>
    private static void CriarFuncionarios(string marca)
    {
        using var ctx = new FocoContext();
        var escolaridade = new Escolaridade { Descricao = marca };
        // All five share one new Escolaridade whose Descricao is the mark, so the include check
        // can compare it; the mark also keeps these rows apart from other runs.
        ctx.Funcionarios.AddRange(Enumerable.Range(1, 5).Select(i => new Funcionario { Nomecompleto = marca, Matricula = i, EscolaridadeNavigation = escolaridade }));
        ctx.SaveChanges();
    }

    private static List<Log> LogsDe(int id)
    {
        using var ctx = new FocoContext();
        // Idorigem is stored as text, so the key is compared as a string; ordering by Idlog
        // returns the logs in the order they were written.
        return ctx.Logs.Where(l => l.Descorigem == "FUNCIONARIO" && l.Idorigem == id.ToString()).OrderBy(l => l.Idlog).ToList();
    }

    [Fact]
    public void RepositorioInsereAlteraApagaEBuscaPorId()
    {
        var escolaridade = new Escolaridade { Descricao = "Médio" };
        // Each step uses its own context, so Update receives a detached instance with only the key
        // and Descricao set, and the final SelectById returns null once the row is gone.
        using (var ctx = new FocoContext())
            new BaseRepositorio<Escolaridade>(ctx).Insert(escolaridade);

        using (var ctx = new FocoContext())
            Assert.Equal("Médio", new BaseRepositorio<Escolaridade>(ctx).SelectById(escolaridade.Idescolaridade).Descricao);

        using (var ctx = new FocoContext())
            new BaseRepositorio<Escolaridade>(ctx).Update(new Escolaridade { Idescolaridade = escolaridade.Idescolaridade, Descricao = "Superior" });

        using (var ctx = new FocoContext())
        {
            var repositorio = new BaseRepositorio<Escolaridade>(ctx);
            var lida = repositorio.SelectById(escolaridade.Idescolaridade);
            Assert.Equal("Superior", lida.Descricao);
            repositorio.Delete(lida);
        }

        using (var ctx = new FocoContext())
            Assert.Null(new BaseRepositorio<Escolaridade>(ctx).SelectById(escolaridade.Idescolaridade));
    }

    [Fact]
    public void Delete_ComEntidadeNula_NaoFazNadaNosDoisRepositorios()
    {
        // Counting logs before and after shows that neither Delete, given null, writes a log or
        // throws.
        using var ctx = new FocoContext();
        int logs = ctx.Logs.Count();

        new BaseRepositorio<Funcionario>(ctx).Delete(null!);
        new BaseGeraLogRepositorio<Funcionario>(ctx, new LogRepositorio()).Delete(null!, null);

        Assert.Equal(logs, ctx.Logs.Count());
    }

    /// <summary>
    /// A named delegate is needed for the paginated Select because its out parameter cannot be
    /// expressed with Func.
    /// </summary>
    private delegate IList<Funcionario> SelectPaginado(out int totalLinhas, Expression<Func<Funcionario, bool>> filter,
                                                       Func<IQueryable<Funcionario>, IOrderedQueryable<Funcionario>> orderBy,
                                                       List<string> includeProperties, PaginacaoFiltro? paginacaoFiltro);

    /// <summary>The same queries, through either repository's Select, SelectCount and SelectFirst.</summary>
    private static void ConfereConsultas(string marca,
                                         Func<Expression<Func<Funcionario, bool>>, Func<IQueryable<Funcionario>, IOrderedQueryable<Funcionario>>, List<string>, IList<Funcionario>> select,
                                         SelectPaginado selectPaginado,
                                         Func<Expression<Func<Funcionario, bool>>, List<string>, int> selectCount,
                                         Func<Expression<Func<Funcionario, bool>>, List<string>, Funcionario> selectFirst)
    {
        // Descending order on Matricula must come back as 5 down to 1, and the include list must
        // load each row's Escolaridade.
        var todos = select(f => f.Nomecompleto == marca, q => q.OrderByDescending(f => f.Matricula), new List<string> { "EscolaridadeNavigation" });
        Assert.Equal(new int?[] { 5, 4, 3, 2, 1 }, todos.Select(f => f.Matricula));
        Assert.All(todos, f => Assert.Equal(marca, f.EscolaridadeNavigation!.Descricao));

        // Page 2 of size 2 over Matricula 1 to 5 skips 1 and 2 and returns 3 and 4, so pages count
        // from 1; total is the filtered count before paging, and a null include list is accepted.
        var pagina = selectPaginado(out int total, f => f.Nomecompleto == marca, q => q.OrderBy(f => f.Matricula), null!,
                                    new PaginacaoFiltro { Pagina = 2, TamanhoPagina = 2 });
        Assert.Equal(5, total);
        Assert.Equal(new int?[] { 3, 4 }, pagina.Select(f => f.Matricula));
        // Matricula above 3 leaves 4 and 5, hence 2.
        Assert.Equal(2, selectCount(f => f.Nomecompleto == marca && f.Matricula > 3, null!));
        Assert.Equal(4, selectFirst(f => f.Nomecompleto == marca && f.Matricula == 4, null!).Matricula);
    }

    [Fact]
    public void ConsultasFiltramOrdenamIncluemEPaginamNosDoisRepositorios()
    {
        string marca = Guid.NewGuid().ToString("N")[..10];
        CriarFuncionarios(marca);

        using (var ctx = new FocoContext())
        {
            var repositorio = new BaseRepositorio<Funcionario>(ctx);
            // The same method group, Select, is passed twice; the compiler binds it to the plain
            // overload for the Func parameter and to the overload with the out total for
            // SelectPaginado.
            ConfereConsultas(marca, repositorio.Select, repositorio.Select, repositorio.SelectCount, repositorio.SelectFirst);
        }

        using (var ctx = new FocoContext())
        {
            var repositorio = new BaseGeraLogRepositorio<Funcionario>(ctx, new LogRepositorio());
            ConfereConsultas(marca, repositorio.Select, repositorio.Select, repositorio.SelectCount, repositorio.SelectFirst);
        }
    }

    [Fact]
    public void InsertAuditadoGravaALinhaEOLog()
    {
        int idUsuario = NovoUsuario();
        var funcionario = new Funcionario { Nomecompleto = "Ana" };
        using (var ctx = new FocoContext())
            new BaseGeraLogRepositorio<Funcionario>(ctx, new LogRepositorio()).Insert(funcionario, idUsuario);

        using (var ctx = new FocoContext())
            Assert.Equal("Ana", ctx.Funcionarios.Find(funcionario.Idfuncionario)!.Nomecompleto);
        var log = Assert.Single(LogsDe(funcionario.Idfuncionario));
        Assert.Equal("Tabela 'FUNCIONARIO': novo registro inserido.", log.Descricao);
        Assert.Equal(idUsuario, log.Idusuario);
        Assert.NotNull(log.Data);
    }

    [Fact]
    public void UpdateAuditadoLogaSoOsCamposAlterados()
    {
        int idUsuario = NovoUsuario();
        // Email and Matricula are the same in novo, so the single expected log shows that only
        // changed fields produce entries.
        var original = new Funcionario { Nomecompleto = "Ana", Email = "ana@exemplo.com", Matricula = 7 };
        using (var ctx = new FocoContext())
        {
            ctx.Funcionarios.Add(original);
            ctx.SaveChanges();
        }
        int id = original.Idfuncionario;

        Funcionario atual;
        using (var ctx = new FocoContext())
            atual = ctx.Funcionarios.AsNoTracking().Single(f => f.Idfuncionario == id);
        var novo = new Funcionario { Idfuncionario = id, Nomecompleto = "Ana Souza", Email = "ana@exemplo.com", Matricula = 7 };
        using (var ctx = new FocoContext())
            new BaseGeraLogRepositorio<Funcionario>(ctx, new LogRepositorio()).Update(novo, atual, id, idUsuario);

        using (var ctx = new FocoContext())
            Assert.Equal("Ana Souza", ctx.Funcionarios.Find(id)!.Nomecompleto);
        var log = Assert.Single(LogsDe(id));
        Assert.Equal("Tabela 'FUNCIONARIO': campo 'NOMECOMPLETO' alterado de 'Ana' para 'Ana Souza'.", log.Descricao);
        Assert.Equal(idUsuario, log.Idusuario);
    }

    [Fact]
    public void Update_DeUmaNovaInstanciaComAAtualLidaPeloMesmoContexto_GravaNosDoisRepositorios()
    {
        var funcionario = new Funcionario { Nomecompleto = "Ana" };
        using (var ctx = new FocoContext())
            new BaseRepositorio<Funcionario>(ctx).Insert(funcionario);
        int id = funcionario.Idfuncionario;

        using (var ctx = new FocoContext())
        {
            var repositorio = new BaseRepositorio<Funcionario>(ctx);
            // SelectById leaves the row tracked in this context, and Update then gets a different
            // instance with the same key; the test requires the write to succeed anyway, here and
            // in the audited repository below.
            repositorio.SelectById(id);
            repositorio.Update(new Funcionario { Idfuncionario = id, Nomecompleto = "Ana Lima" });
        }
        using (var ctx = new FocoContext())
        {
            var repositorio = new BaseGeraLogRepositorio<Funcionario>(ctx, new LogRepositorio());
            // The old value expected in the log is the one the plain repository wrote just before,
            // so that update must have reached the database.
            repositorio.Update(new Funcionario { Idfuncionario = id, Nomecompleto = "Ana Souza" }, repositorio.SelectById(id), id, null);
        }

        using (var ctx = new FocoContext())
            Assert.Equal("Ana Souza", ctx.Funcionarios.Find(id)!.Nomecompleto);
        Assert.Equal("Tabela 'FUNCIONARIO': campo 'NOMECOMPLETO' alterado de 'Ana Lima' para 'Ana Souza'.", Assert.Single(LogsDe(id)).Descricao);
    }

    [Fact]
    public void Update_Entidade_FormataDatasECortaValoresLongos()
    {
        // The two sides differ only in the two properties set, so exactly two logs are expected;
        // every other property is null in both.
        var atual = new Funcionario { Dataadmissao = new DateTime(2020, 1, 2, 8, 30, 15), Alergias = new string('a', 401) };
        var novo = new Funcionario { Dataadmissao = new DateTime(2021, 12, 31, 17, 5, 0), Alergias = new string('b', 400) };
        using var ctx = new FocoContext();

        new LogRepositorio().Update_Entidade(ctx, atual, novo, 42, null);

        // The logs are read from the change tracker of a fresh context, so the count covers only
        // what Update_Entidade added, saved or not.
        var descricoes = ctx.ChangeTracker.Entries<Log>().Select(e => e.Entity.Descricao).ToList();
        Assert.Equal(2, descricoes.Count);
        // Dates are written as day/month/year hour:minute, so the 15 seconds of the old value are
        // dropped.
        Assert.Contains("Tabela 'FUNCIONARIO': campo 'DATAADMISSAO' alterado de '02/01/2020 08:30' para '31/12/2021 17:05'.", descricoes);
        // Values longer than 400 characters are cut to 397 plus '...', 400 in all; the new value
        // of exactly 400 characters is kept whole.
        Assert.Contains($"Tabela 'FUNCIONARIO': campo 'ALERGIAS' alterado de '{new string('a', 397)}...' para '{new string('b', 400)}'.", descricoes);
    }

    [Fact]
    public void DeleteAuditadoApagaALinhaELogaASuaChave()
    {
        var funcionario = new Funcionario { Nomecompleto = "Bruno" };
        using (var ctx = new FocoContext())
        {
            ctx.Funcionarios.Add(funcionario);
            ctx.SaveChanges();
        }

        using (var ctx = new FocoContext())
        {
            var repositorio = new BaseGeraLogRepositorio<Funcionario>(ctx, new LogRepositorio());
            // A null user id is accepted and stored as a null Idusuario in the delete log.
            repositorio.Delete(repositorio.SelectById(funcionario.Idfuncionario), null);
        }

        using (var ctx = new FocoContext())
            Assert.Null(ctx.Funcionarios.Find(funcionario.Idfuncionario));
        var log = Assert.Single(LogsDe(funcionario.Idfuncionario));
        Assert.Equal("Tabela 'FUNCIONARIO': registro deletado.", log.Descricao);
        Assert.Null(log.Idusuario);
    }

    [Fact]
    public void SelectGroupByAgrupaEPaginaOsGrupos()
    {
        string marca = Guid.NewGuid().ToString("N")[..10];
        CriarFuncionarios(marca);
        using var ctx = new FocoContext();
        var repositorio = new BaseGeraLogRepositorio<Funcionario>(ctx, new LogRepositorio());

        // Matricula % 2 over 1 to 5 gives key 1 for 1, 3 and 5 and key 0 for 2 and 4, so the
        // expected result is (1, 3) then (0, 2).
        var grupos = repositorio.SelectGroupBy(f => f.Nomecompleto == marca, q => q.OrderBy(f => f.Matricula), null,
                                               f => f.Matricula % 2, g => (Paridade: (int?)g.Key, Quantidade: g.Count()));
        Assert.Equal(new[] { ((int?)1, 3), ((int?)0, 2) }, grupos);

        // Page 2 of size 1 holds only the even group, whose sum is 2 + 4 = 6; total counts groups,
        // 2, not rows.
        var pagina = repositorio.SelectGroupBy(out int total, f => f.Nomecompleto == marca, q => q.OrderBy(f => f.Matricula), null,
                                               new PaginacaoFiltro { Pagina = 2, TamanhoPagina = 1 },
                                               f => f.Matricula % 2, g => g.Sum(f => f.Matricula));
        Assert.Equal(2, total);
        Assert.Equal(new int?[] { 6 }, pagina);
    }

    [Fact]
    public void SelectGroupBy_SemUmDosSeletores_LancaComONomeDele()
    {
        using var ctx = new FocoContext();
        var repositorio = new BaseGeraLogRepositorio<Funcionario>(ctx, new LogRepositorio());

        // Each missing selector raises NullReferenceException whose message quotes that
        // parameter's name in single quotes.
        var semChave = Assert.Throws<NullReferenceException>(() => repositorio.SelectGroupBy<int>(selectorMapGroupBy: g => g.Count()));
        Assert.Contains("'keySelectorGroupBy'", semChave.Message);
        var semMapa = Assert.Throws<NullReferenceException>(() => repositorio.SelectGroupBy<int>(out _, keySelectorGroupBy: f => f.Ativo!));
        Assert.Contains("'selectorMapGroupBy'", semMapa.Message);
    }
}
