/*
 * Integration tests against the MySQL database named by ConnectionStrings__FocoContext. Each test
 * writes through one FocoContext and reads back through a fresh one, so the assertions see what
 * the database stored and generated rather than objects the change tracker still holds. Rows carry
 * a random mark or keys no existing row uses, so runs can share a database.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using MySqlConnector;
using ValriRex.Foco.Backend.Dados.Entidades;
using ValriRex.Foco.Backend.Dados.Repositorios;
using ValriRex.Foco.Backend.Dominio.Entidades;
using Xunit;

namespace ValriRex.Foco.Backend.Dados.Testes;

/// <summary>
/// The schema script, the two views and the server clock, through contexts created as a caller
/// creates them (connection from ConnectionStrings__FocoContext).
/// </summary>
public class BancoTests
{
    /// <summary>
    /// Returns the first code that emUso reports as unused, for tables whose text keys the test
    /// must choose itself. A length of 1 gives one character and any other value two, tried in
    /// order A, B, ... 9 or AA, AB, ... 99; First throws InvalidOperationException if all 36 or
    /// 1296 codes are taken.
    /// </summary>
    private static string CodigoLivre(int tamanho, Func<string, bool> emUso)
    {
        const string simbolos = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        var codigos = tamanho == 1 ? simbolos.Select(c => c.ToString())
                                   : simbolos.SelectMany(a => simbolos.Select(b => $"{a}{b}"));
        return codigos.First(c => !emUso(c));
    }

    /// <summary>
    /// Builds one object graph over the mapped tables, saves it with a single SaveChanges, then
    /// reloads it with its relations included, checking that keys, foreign keys, decimals, dates
    /// and defaults round-trip.
    /// </summary>
    [Fact]
    public void CadaTabelaMapeadaGravaELeDeVoltaComSuasLigacoes()
    {
        // The first ten of the 32 hex digits of a new Guid, stored in name and description fields
        // so this run's rows can be told apart.
        string marca = Guid.NewGuid().ToString("N")[..10];
        int idFuncionario;
        using (var ctx = new FocoContext())
        {
            var usuario = new Aspnetuser();
            // Pais and NotificacaoTipo keys are assigned here, not generated: the current maximum
            // plus one, or 1 on an empty table because Max over the nullable projection yields
            // null.
            var pais = new Pais { Idpais = (ctx.Pais.Max(p => (int?)p.Idpais) ?? 0) + 1, Descricao = "Brasil" };
            // Estado and Sexo have text keys, so CodigoLivre picks a sigla or code that no stored
            // row uses; each emUso check runs its own query.
            var estado = new Estado { Sigla = CodigoLivre(2, s => ctx.Estados.Any(e => e.Sigla == s)), Nome = "São Paulo", Aliqinterna = 18.5m, PaisNavigation = pais };
            var sexo = new Sexo { IdSexo = CodigoLivre(1, s => ctx.Sexos.Any(e => e.IdSexo == s)), Descricao = "Teste" };
            var cartao = new Funcionariovaletransportetipocartao { Descricao = "Bilhete" };
            var tipo = new NotificacaoTipo { IdTipoNotificacao = (ctx.Notificacaotipos.Max(t => (int?)t.IdTipoNotificacao) ?? 0) + 1, Descricao = "Férias" };
            var cargo = new Cargo();
            var departamento = new Departamento();
            // The company points at two further new companies as its stock and billing companies;
            // EF inserts those first so their generated keys can fill the foreign keys.
            var empresa = new Empresa
            {
                Nome = marca,
                Percfatura = 12.34m,
                IdempestoqueNavigation = new Empresa { Nome = "Estoque" },
                IdempfaturamentoNavigation = new Empresa { Nome = "Faturamento" },
            };
            empresa.Empresacargos.Add(new EmpresaCargo { IdcargoNavigation = cargo });
            empresa.Empresadepartamentos.Add(new EmpresaDepartamento { IddepartamentoNavigation = departamento });
            var funcionario = new Funcionario
            {
                Nomecompleto = marca,
                Dataadmissao = new DateTime(2020, 1, 2, 8, 30, 0),
                Ativo = true,
                EnderecoPessoaNavigation = new EnderecoPessoa { Rua = "Rua A", Cep = "12345-678", CidadeNavigation = new Cidade(), PaisNavigation = pais, EstadoNavigation = estado },
                EscolaridadeNavigation = new Escolaridade { Descricao = "Superior" },
                EstadoCivilNavigation = new EstadoCivil { Descricao = "Solteiro" },
                SexoNavigation = sexo,
                FuncionarioMotivoInativacaoNavigation = new FuncionarioMotivoInativacao { Descricao = "Pedido", Ativo = true },
            };
            funcionario.Funcionarioposicaos.Add(new FuncionarioPosicao { Datainicio = new DateTime(2020, 1, 2), IdcargoNavigation = cargo, IddepartamentoNavigation = departamento, IdempNavigation = empresa, Valorsalario = 2500.5m });
            funcionario.Funcionarioafastamentos.Add(new FuncionarioAfastamento { Cid = "J11", DiasAfastamento = 3 });
            funcionario.Funcionariodependentes.Add(new FuncionarioDependente { Nomecompleto = "Filho", IddependentetipoNavigation = new FuncionarioDependenteTipo { Descricao = "Filho" }, SexoNavigation = sexo });
            funcionario.Funcionarioexperiencia.Add(new FuncionarioExperiencia { IsEfetivado = false });
            funcionario.Funcionarioferias.Add(new FuncionarioFerias { DiasFerias = 30 });
            funcionario.Funcionariovaletransportes.Add(new Funcionariovaletransporte { IdtipocartaoNavigation = cartao, Valortarifa = 4.4m });
            var recarga = new Recargavaletransporte { IdempNavigation = empresa, IdusuariocriacaoNavigation = usuario, Quantidadedias = 22 };
            recarga.Recargavaletransporteitems.Add(new Recargavaletransporteitem { IdfuncionarioNavigation = funcionario, IdtipocartaoNavigation = cartao, Valorprevisto = 96.8m, IsFerias = false });
            usuario.Notificacoes.Add(new Notificacao { NotificacaoTipoNavigation = tipo, Descricao = marca });
            usuario.Logs.Add(new Log { Descricao = marca });
            var perfil = new UsuarioPerfil { Descricao = marca };
            perfil.UsuarioPerfilNotificacoes.Add(new UsuarioPerfilNotificacao { NotificacaoTipoNavigation = tipo });
            perfil.Usuarioperfilpermissaos.Add(new UsuarioPerfilPermissao { IdpermissaoNavigation = new Permissao { Descricao = "Ler" } });
            // Only three roots are added; everything else reaches the context through navigations.
            // Shared instances such as pais, sexo, cartao, tipo, cargo and departamento are
            // inserted once, so every row pointing at one of them gets the same key.
            ctx.AddRange(funcionario, recarga, perfil);
            ctx.SaveChanges();
            // The generated key exists only after SaveChanges; it is carried out of the using
            // block to find the row again.
            idFuncionario = funcionario.Idfuncionario;
        }

        // A new context, so Single queries the database instead of returning the instances tracked
        // above.
        using var leitura = new FocoContext();
        // String include paths load whole chains, such as address to state to country, in one
        // call; AsSplitQuery runs a separate SQL query per collection instead of one join whose
        // row count would multiply across all of them.
        var lido = leitura.Funcionarios
            .Include("EnderecoPessoaNavigation.CidadeNavigation")
            .Include("EnderecoPessoaNavigation.EstadoNavigation.PaisNavigation")
            .Include(f => f.EscolaridadeNavigation)
            .Include(f => f.EstadoCivilNavigation)
            .Include(f => f.SexoNavigation)
            .Include(f => f.FuncionarioMotivoInativacaoNavigation)
            .Include("Funcionarioposicaos.IdempNavigation.Empresacargos.IdcargoNavigation")
            .Include("Funcionarioposicaos.IdempNavigation.Empresadepartamentos.IddepartamentoNavigation")
            .Include("Funcionarioposicaos.IdempNavigation.IdempestoqueNavigation")
            .Include("Funcionarioposicaos.IdempNavigation.IdempfaturamentoNavigation")
            .Include(f => f.Funcionarioafastamentos)
            .Include("Funcionariodependentes.IddependentetipoNavigation")
            .Include(f => f.Funcionarioexperiencia)
            .Include(f => f.Funcionarioferias)
            .Include("Funcionariovaletransportes.IdtipocartaoNavigation")
            .Include("Recargavaletransporteitems.IdrecargaNavigation.IdusuariocriacaoNavigation.Logs")
            .Include("Recargavaletransporteitems.IdrecargaNavigation.IdusuariocriacaoNavigation.Notificacoes.NotificacaoTipoNavigation.UsuarioPerfilNotificacoes.UsuarioPerfilNavigation.Usuarioperfilpermissaos.IdpermissaoNavigation")
            .AsSplitQuery()
            .Single(f => f.Idfuncionario == idFuncionario);

        Assert.Equal(marca, lido.Nomecompleto);
        Assert.Equal(new DateTime(2020, 1, 2, 8, 30, 0), lido.Dataadmissao);
        Assert.True(lido.Ativo);
        Assert.Equal("12345-678", lido.EnderecoPessoaNavigation!.Cep);
        Assert.NotNull(lido.EnderecoPessoaNavigation.CidadeNavigation);
        Assert.Equal(18.5m, lido.EnderecoPessoaNavigation.EstadoNavigation!.Aliqinterna);
        Assert.Equal("Brasil", lido.EnderecoPessoaNavigation.EstadoNavigation.PaisNavigation!.Descricao);
        Assert.Equal("Superior", lido.EscolaridadeNavigation!.Descricao);
        Assert.Equal("Solteiro", lido.EstadoCivilNavigation!.Descricao);
        Assert.Equal("Teste", lido.SexoNavigation!.Descricao);
        Assert.Equal("Pedido", lido.FuncionarioMotivoInativacaoNavigation!.Descricao);

        var posicao = Assert.Single(lido.Funcionarioposicaos);
        Assert.Equal(2500.5m, posicao.Valorsalario);
        Assert.Equal(12.34m, posicao.IdempNavigation.Percfatura);
        Assert.Equal("Estoque", posicao.IdempNavigation.IdempestoqueNavigation!.Nome);
        Assert.Equal("Faturamento", posicao.IdempNavigation.IdempfaturamentoNavigation!.Nome);
        // The cargo reached through the company's link table must have the key the position
        // stored, which holds only if the shared Cargo instance was inserted once.
        Assert.Equal(posicao.Idcargo, Assert.Single(posicao.IdempNavigation.Empresacargos).IdcargoNavigation.Idcargo);
        Assert.Equal(posicao.Iddepartamento, Assert.Single(posicao.IdempNavigation.Empresadepartamentos).IddepartamentoNavigation.Iddepartamento);

        Assert.Equal("J11", Assert.Single(lido.Funcionarioafastamentos).Cid);
        var dependente = Assert.Single(lido.Funcionariodependentes);
        Assert.Equal("Filho", dependente.IddependentetipoNavigation.Descricao);
        Assert.Equal(lido.IdSexo, dependente.IdSexo);
        Assert.False(Assert.Single(lido.Funcionarioexperiencia).IsEfetivado);
        Assert.Equal(30, Assert.Single(lido.Funcionarioferias).DiasFerias);
        var vale = Assert.Single(lido.Funcionariovaletransportes);
        Assert.Equal(4.4m, vale.Valortarifa);
        Assert.Equal("Bilhete", vale.IdtipocartaoNavigation.Descricao);
        // Ativo was never set on the card type, the recharge or the profile, so these three checks
        // depend on the value the model or database supplies when the test leaves it unset.
        Assert.True(vale.IdtipocartaoNavigation.Ativo);

        var item = Assert.Single(lido.Recargavaletransporteitems);
        Assert.Equal(96.8m, item.Valorprevisto);
        Assert.False(item.IsFerias);
        Assert.Equal(vale.Idtipocartao, item.Idtipocartao);
        Assert.Equal(22, item.IdrecargaNavigation.Quantidadedias);
        Assert.True(item.IdrecargaNavigation.Ativo);
        var usuarioLido = item.IdrecargaNavigation.IdusuariocriacaoNavigation;
        Assert.Equal(marca, Assert.Single(usuarioLido.Logs).Descricao);
        var notificacao = Assert.Single(usuarioLido.Notificacoes);
        Assert.Equal(marca, notificacao.Descricao);
        // IsVisualizado was not set either; a new notification must read back as not yet viewed.
        Assert.False(notificacao.IsVisualizado);
        Assert.Equal("Férias", notificacao.NotificacaoTipoNavigation.Descricao);
        var perfilLido = Assert.Single(notificacao.NotificacaoTipoNavigation.UsuarioPerfilNotificacoes).UsuarioPerfilNavigation;
        Assert.Equal(marca, perfilLido.Descricao);
        Assert.True(perfilLido.Ativo);
        Assert.Equal("Ler", Assert.Single(perfilLido.Usuarioperfilpermissaos).IdpermissaoNavigation!.Descricao);
    }

    /// <summary>
    /// Creates the schema from the EF model in a separate database named foco_modelo, then writes
    /// one row to show a table is usable.
    /// </summary>
    [Fact]
    public void OModeloCriaOEsquemaNumBancoVazio()
    {
        string conexao = Environment.GetEnvironmentVariable("ConnectionStrings__FocoContext")!;
        string vazio = new MySqlConnectionStringBuilder(conexao) { Database = "foco_modelo" }.ConnectionString;
        // The server version is detected through the original connection string, whose database
        // exists, because foco_modelo is dropped on the next line and may not exist yet.
        using var ctx = new FocoContext(new DbContextOptionsBuilder<FocoContext>().UseMySql(vazio, ServerVersion.AutoDetect(conexao)).Options);
        // Dropping first matters because EnsureCreated does nothing and returns false when the
        // database already exists.
        ctx.Database.EnsureDeleted();

        Assert.True(ctx.Database.EnsureCreated());
        ctx.Escolaridades.Add(new Escolaridade { Descricao = "Médio" });
        Assert.Equal(1, ctx.SaveChanges());
    }

    /// <summary>
    /// Checks both views through their mapped sets: the position view must return only the position
    /// with the latest Datainicio, and the vacation view must give each employee the expected due
    /// date.
    /// </summary>
    [Fact]
    public void AsViewsDaoAPosicaoEmVigorEOVencimentoDasFerias()
    {
        int idComFerias, idSemFerias, idPosicaoNova;
        using (var ctx = new FocoContext())
        {
            var empresa = new Empresa { Nome = "Views" };
            var cargo = new Cargo();
            var departamento = new Departamento();
            var comFerias = new Funcionario { Dataadmissao = new DateTime(2020, 3, 10) };
            var antiga = new FuncionarioPosicao { Datainicio = new DateTime(2022, 6, 1), Valorsalario = 1000m, IdcargoNavigation = cargo, IddepartamentoNavigation = departamento, IdempNavigation = empresa };
            var nova = new FuncionarioPosicao { Datainicio = new DateTime(2023, 6, 1), Valorsalario = 2000m, IdcargoNavigation = cargo, IddepartamentoNavigation = departamento, IdempNavigation = empresa };
            // The later position is written first, so the view must order by date, not by key.
            comFerias.Funcionarioposicaos.Add(nova);
            comFerias.Funcionarioferias.Add(new FuncionarioFerias { DiasFerias = 20, DiasAbono = 10 });
            var semFerias = new Funcionario { Dataadmissao = new DateTime(2019, 5, 5) };
            ctx.AddRange(comFerias, semFerias);
            // Two saves: the newer position gets its key in the first and the older one a higher
            // key in the second, so a view choosing by key would return the older position and
            // fail the check on idPosicaoNova.
            ctx.SaveChanges();
            comFerias.Funcionarioposicaos.Add(antiga);
            ctx.SaveChanges();
            (idComFerias, idSemFerias, idPosicaoNova) = (comFerias.Idfuncionario, semFerias.Idfuncionario, nova.Idposicao);
        }

        using var leitura = new FocoContext();
        // Assert.Single also checks that the view yields one row per employee, not one per
        // position.
        var ativa = Assert.Single(leitura.FuncionarioposicaosAtivoView.Where(p => p.Idfuncionario == idComFerias));
        Assert.Equal(idPosicaoNova, ativa.Idposicao);
        Assert.Equal(2000m, ativa.Valorsalario);
        var vencimentos = leitura.Funcionario_VencimentoFeriasView
            .Where(v => v.IdFuncionario == idComFerias || v.IdFuncionario == idSemFerias)
            .ToDictionary(v => v.IdFuncionario, v => v.DataVencimentoFerias);
        // With one vacation record the expected due date is two years after admission; with none,
        // one year after.
        Assert.Equal(new DateTime(2022, 3, 10), vencimentos[idComFerias]);
        Assert.Equal(new DateTime(2020, 5, 5), vencimentos[idSemFerias]);
    }

    [Fact]
    public void DataAtualVemDoRelogioDoServidor()
    {
        // Read first, so the server time queried afterwards can only be equal or later; the check
        // allows up to five seconds between them.
        DateTime dataAtual = DataAtualRepositorio.getDataAtual();

        using var ctx = new FocoContext();
        // SqlQueryRaw with a scalar element type expects the result column to be named Value,
        // hence the alias.
        DateTime agoraNoServidor = ctx.Database.SqlQueryRaw<DateTime>("SELECT NOW() AS `Value`").AsEnumerable().Single();
        Assert.InRange((agoraNoServidor - dataAtual).TotalSeconds, 0, 5);
    }
}
