/*
 * Integration tests for the CMS factories, run against the real database. Most tests pass a
 * factory, an id reader, a new record and a change to Registros.Ciclo. They then check three
 * things: the defaults the factory filled in on the first save, whether the change stuck, and how
 * deletion marks the record. The other tests check the factories' query methods. Those tests use
 * Marca to make names, codes and urls unique, or filter results down to their own ids, because the
 * tables keep rows from earlier runs.
 */
using System;
using System.Linq;
using Data.Models;
using Framework.Factories.CMS;
using Xunit;
using static Backend.Tests.Registros;

namespace Backend.Tests
{
    public class CMSTests
    {
        [Fact]
        public void AgendaRegistros()
        {
            // The new Agenda sets no fields, so Ativo being true on read-back shows that the
            // factory fills it on the first save.
            var (novo, atualizado, excluido) = Ciclo<Agenda>(() => new AgendaFactory(), a => a.Agenda_ID, () => new Agenda(), a => a.Ativo = false);
            Assert.True(novo.Ativo);
            Assert.False(atualizado.Ativo);
            // Deletion is soft: the record is still readable by id, with Excluido set to true and
            // Ativo to false.
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void ArquivoRegistros()
        {
            // Same cycle and expectations as the Agenda test.
            var (novo, atualizado, excluido) = Ciclo<Arquivo>(() => new ArquivoFactory(), a => a.Arquivo_ID, () => new Arquivo(), a => a.Ativo = false);
            Assert.True(novo.Ativo);
            Assert.False(atualizado.Ativo);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void DepoimentoListaSoAtivos()
        {
            // Same defaults as Agenda, but this test also checks the list behaviour described
            // below.
            var (novo, atualizado, excluido) = Ciclo<Depoimento>(() => new DepoimentoFactory(), d => d.Depoimento_ID, () => new Depoimento(), d => d.Ativo = false);
            Assert.True(novo.Ativo);
            // The changed record was never deleted, yet it is missing from GetItens because Ativo
            // is false, so this list keeps only active records.
            Assert.DoesNotContain(new DepoimentoFactory().GetItens(), d => d.Depoimento_ID == atualizado.Depoimento_ID);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void IdiomaRegistros()
        {
            var (novo, atualizado, excluido) = Ciclo<Idioma>(() => new IdiomaFactory(), i => i.Idioma_ID, () => new Idioma(), i => i.Ativo = false);
            Assert.True(novo.Ativo);
            // DataCadastro is stamped on save in local time, accepted within two minutes of now.
            Agora(novo.DataCadastro, DateTime.Now);
            Assert.False(atualizado.Ativo);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void PageRegistros()
        {
            var (novo, atualizado, excluido) = Ciclo<Page>(() => new PageFactory(), p => p.Page_ID, () => new Page(), p => p.Ativo = false);
            // Both flags are checked against explicit values, so null for either one fails the
            // test.
            Assert.True(novo.Ativo == true && novo.Excluido == false);
            Agora(novo.DataCadastro, DateTime.Now);
            Assert.False(atualizado.Ativo);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void PagesDeUmTipo()
        {
            // The type names carry Marca, so only pages from this run can match the query.
            var marca = Marca();
            var institucional = new PageFactory().SaveOrUpdate(new Page { TipoPage = new TipoPage { Nome = "Institucional " + marca } });
            new PageFactory().SaveOrUpdate(new Page { TipoPage = new TipoPage { Nome = "Noticias " + marca } });
            // GetByTipoPage matches on the nested TipoPage's Nome. The Noticias page is saved only
            // so that the filter has something to leave out.
            var achadas = new PageFactory().GetByTipoPage("Institucional " + marca).Select(p => p.Page_ID);
            Assert.Equal(new[] { institucional.Page_ID }, achadas);
        }

        [Fact]
        public void TipoPageRegistros()
        {
            // TipoPage's change is to Nome rather than a flag, so the update test checks that the
            // new name persists.
            var (novo, atualizado, excluido) = Ciclo<TipoPage>(() => new TipoPageFactory(), t => t.TipoPage_ID, () => new TipoPage(), t => t.Nome = "Blog");
            Assert.True(novo.Ativo);
            Agora(novo.DataCadastro, DateTime.Now);
            Assert.Equal("Blog", atualizado.Nome);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void VoucherRegistrosEmHorarioDeBrasilia()
        {
            // Voucher uses Habilitado where most records use Ativo, and it is changed through
            // Quantidade.
            var (novo, atualizado, excluido) = Ciclo<Voucher>(() => new VoucherFactory(), v => v.Voucher_ID, () => new Voucher(), v => v.Quantidade = 3);
            Assert.True(novo.Habilitado == true && novo.Excluido == false);
            // Data_Criado is in Brasília time, UTC minus three hours, so it is compared against
            // DateTime.UtcNow.AddHours(-3) and not against local time.
            Agora(novo.Data_Criado, DateTime.UtcNow.AddHours(-3));
            Assert.Equal(3, atualizado.Quantidade);
            // Deleting a voucher clears Habilitado along with setting Excluido.
            Assert.True(excluido.Excluido == true && excluido.Habilitado == false);
        }

        [Fact]
        public void VouchersDisponiveisEmEstoqueEPorCategoria()
        {
            // Marca doubles as the category Url, so GetItensDisponiveisByCategoria only finds
            // vouchers from this test.
            var marca = Marca();
            var produto = new Produto { Nome = "Produto " + marca, Categoria = new Categoria { Url = marca } };
            var fabrica = new VoucherFactory();
            // The cases differ in one condition each: this voucher expires today, the next expired
            // yesterday, esgotado has zero stock, and outraCategoria has no product.
            var disponivel = fabrica.SaveOrUpdate(new Voucher { Quantidade = 5, Data_Vencimento = DateTime.Today, Produto = produto });
            var vencido = fabrica.SaveOrUpdate(new Voucher { Quantidade = 5, Data_Vencimento = DateTime.Today.AddDays(-1), Produto = produto });
            var esgotado = fabrica.SaveOrUpdate(new Voucher { Quantidade = 0, Data_Vencimento = DateTime.Today.AddDays(1), Produto = produto });
            var outraCategoria = new VoucherFactory().SaveOrUpdate(new Voucher { Quantidade = 5, Data_Vencimento = DateTime.Today.AddDays(1) });
            var nossos = new[] { disponivel.Voucher_ID, vencido.Voucher_ID, esgotado.Voucher_ID, outraCategoria.Voucher_ID };

            // The available list keeps disponivel and outraCategoria. It drops vencido (expired
            // yesterday) and esgotado (quantity 0), so a voucher expiring today still counts.
            // Intersect with nossos ignores other runs' vouchers, and OrderBy makes the comparison
            // independent of the factory's order.
            var disponiveis = new VoucherFactory().GetItensDisponiveis().Select(v => v.Voucher_ID).Intersect(nossos);
            Assert.Equal(new[] { disponivel.Voucher_ID, outraCategoria.Voucher_ID }, disponiveis.OrderBy(id => id));
            // The stock list ignores the expiry date: vencido is kept and only esgotado, with
            // quantity 0, is dropped.
            var emEstoque = new VoucherFactory().GetItensEmEstoque().Select(v => v.Voucher_ID).Intersect(nossos);
            Assert.Equal(new[] { disponivel.Voucher_ID, vencido.Voucher_ID, outraCategoria.Voucher_ID }, emEstoque.OrderBy(id => id));
            // Within the category only disponivel qualifies, because vencido and esgotado share
            // its product but fail the availability rules.
            var daCategoria = new VoucherFactory().GetItensDisponiveisByCategoria(marca).Select(v => v.Voucher_ID);
            Assert.Equal(new[] { disponivel.Voucher_ID }, daCategoria);
        }

        [Fact]
        public void VoucherPorCodigo()
        {
            var codigo = Marca();
            var voucher = new VoucherFactory().SaveOrUpdate(new Voucher { Codigo = codigo });
            // A code that matches nothing returns an object with id 0, not null.
            Assert.Equal(voucher.Voucher_ID, new VoucherFactory().GetObjByCode(codigo).Voucher_ID);
            Assert.Equal(0, new VoucherFactory().GetObjByCode(Marca()).Voucher_ID);
        }

        [Fact]
        public void BannerRegistros()
        {
            // Banner is changed by setting Habilitado to false.
            var (novo, atualizado, excluido) = Ciclo<Banner>(() => new BannerFactory(), b => b.Banner_ID, () => new Banner(), b => b.Habilitado = false);
            Assert.True(novo.Ativo == true && novo.Habilitado == true);
            Agora(novo.DataCadastro, DateTime.Now);
            // Yet it reads back true, so the save sets Habilitado again rather than keeping the
            // change.
            Assert.True(atualizado.Habilitado);
            // Only Ativo is checked after the delete.
            Assert.False(excluido.Ativo);
        }

        [Fact]
        public void BannersDeHojeDoInicioMaisNovo()
        {
            var agora = DateTime.Now;
            // Each banner's window is relative to now: antigo started nine days ago, novo
            // yesterday; terminado ended yesterday and futuro starts tomorrow.
            var antigo = new BannerFactory().SaveOrUpdate(new Banner { DataInicio = agora.AddDays(-9), DataFim = agora.AddDays(1) });
            var novo = new BannerFactory().SaveOrUpdate(new Banner { DataInicio = agora.AddDays(-1), DataFim = agora.AddDays(1) });
            var terminado = new BannerFactory().SaveOrUpdate(new Banner { DataInicio = agora.AddDays(-9), DataFim = agora.AddDays(-1) });
            var futuro = new BannerFactory().SaveOrUpdate(new Banner { DataInicio = agora.AddDays(1), DataFim = agora.AddDays(9) });
            var nossos = new[] { antigo.Banner_ID, novo.Banner_ID, terminado.Banner_ID, futuro.Banner_ID };

            // Where keeps the factory's order, so the assertion also checks ordering.
            var hoje = new BannerFactory().GetItensToday().Select(b => b.Banner_ID).Where(nossos.Contains);
            // Only banners whose window includes now appear, with the most recent DataInicio
            // first: novo (yesterday) before antigo (nine days ago).
            Assert.Equal(new[] { novo.Banner_ID, antigo.Banner_ID }, hoje);
        }

        [Fact]
        public void ContatoRespostaRegistros()
        {
            // Same cycle and expectations as the Agenda test.
            var (novo, atualizado, excluido) = Ciclo<ContatoResposta>(() => new ContatoRespostaFactory(), c => c.ContatoResposta_ID, () => new ContatoResposta(), c => c.Ativo = false);
            Assert.True(novo.Ativo);
            Assert.False(atualizado.Ativo);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void ClienteEventoRegistros()
        {
            // This test runs its own steps instead of Ciclo. The second record leaves ClienteID
            // unset, which the list check below relies on.
            var comCliente = new ClienteEventoFactory().SaveOrUpdate(new ClienteEvento { ClienteID = 1, EventoID = 2 });
            var semCliente = new ClienteEventoFactory().SaveOrUpdate(new ClienteEvento { EventoID = 2 });
            var fabrica = new ClienteEventoFactory();
            // The same factory instance both reads and saves the record being edited.
            var editado = fabrica.GetObj(comCliente.ClienteEventoID);
            editado.EventoID = 3;
            fabrica.SaveOrUpdate(editado);

            var lista = new ClienteEventoFactory().GetItens();
            Assert.Contains(lista, c => c.ClienteEventoID == comCliente.ClienteEventoID);
            // The record without a ClienteID is left out of GetItens.
            Assert.DoesNotContain(lista, c => c.ClienteEventoID == semCliente.ClienteEventoID);
            Assert.Equal(3, new ClienteEventoFactory().GetObj(comCliente.ClienteEventoID).EventoID);
            // An unknown id gives back an object with id 0, not null.
            Assert.Equal(0, new ClienteEventoFactory().GetObj(-1).ClienteEventoID);
        }

        [Fact]
        public void ClienteVinculadoAoEvento()
        {
            // A random client id keeps links saved by earlier runs from making the check pass or
            // fail.
            var cliente = new Random().Next(1, int.MaxValue);
            new ClienteEventoFactory().SaveOrUpdate(new ClienteEvento { ClienteID = cliente, EventoID = 5 });
            Assert.True(new ClienteEventoFactory().ClienteVinculadoEventos(cliente, 5));
            // The check needs both the client and the event to match, so event 6 gives false for
            // the same client.
            Assert.False(new ClienteEventoFactory().ClienteVinculadoEventos(cliente, 6));
        }

        [Fact]
        public void ContatoRegistros()
        {
            // Same cycle and expectations as the Agenda test.
            var (novo, atualizado, excluido) = Ciclo<Contato>(() => new ContatoFactory(), c => c.Contato_ID, () => new Contato(), c => c.Ativo = false);
            Assert.True(novo.Ativo);
            Assert.False(atualizado.Ativo);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void ConvenioRegistros()
        {
            var marca = Marca();
            // Url is derived from Nome on each save. "Convênio x" becomes "convenio-x": accents
            // dropped, lowercased, space turned into a hyphen. Renaming to "Saúde x" re-derives it
            // as "saude-x".
            var (novo, atualizado, excluido) = Ciclo<Convenio>(() => new ConvenioFactory(), c => c.Convenio_ID, () => new Convenio { Nome = "Convênio " + marca }, c => c.Nome = "Saúde " + marca);
            Assert.True(novo.Ativo == true && novo.Url == "convenio-" + marca);
            Assert.Equal("saude-" + marca, atualizado.Url);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void EspecialidadeRegistros()
        {
            // Habilitado is set in the new record itself, so the test only shows that Excluido
            // starts as false.
            var (novo, atualizado, excluido) = Ciclo<Especialidade>(() => new EspecialidadeFactory(), e => e.Especialidade_ID, () => new Especialidade { Habilitado = true }, e => e.Habilitado = false);
            Assert.False(novo.Excluido);
            Assert.False(atualizado.Habilitado);
            Assert.True(excluido.Excluido == true && excluido.Habilitado == false);
        }

        [Fact]
        public void EstadoRegistros()
        {
            var marca = Marca();
            // Same Url rule as Convenio: "São Paulo x" gives "sao-paulo-x", and "Pará x" gives
            // "para-x" after the rename.
            var (novo, atualizado, excluido) = Ciclo<Estado>(() => new EstadoFactory(), e => e.Estado_ID, () => new Estado { Nome = "São Paulo " + marca }, e => e.Nome = "Pará " + marca);
            Assert.True(novo.Ativo == true && novo.Url == "sao-paulo-" + marca);
            Assert.Equal("para-" + marca, atualizado.Url);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void EventoClienteRegistros()
        {
            // The freshly saved record is discarded. Only the Excluido flag is checked, before and
            // after the delete.
            var (_, atualizado, excluido) = Ciclo<EventoCliente>(() => new EventoClienteFactory(), e => e.EventoCliente_ID, () => new EventoCliente(), e => e.Excluido = false);
            Assert.False(atualizado.Excluido);
            Assert.True(excluido.Excluido);
        }

        [Fact]
        public void EventoRegistros()
        {
            var marca = Marca();
            // Url comes from Nome ("Congresso x" gives "congresso-x"), and the change sets
            // Restrito.
            var (novo, atualizado, excluido) = Ciclo<Evento>(() => new EventoFactory(), e => e.Evento_ID, () => new Evento { Nome = "Congresso " + marca }, e => e.Restrito = true);
            Assert.Equal("congresso-" + marca, novo.Url);
            Assert.True(atualizado.Restrito);
            Assert.True(excluido.Excluido);
        }

        [Fact]
        public void EventosDisponiveisEPorEndereco()
        {
            var marca = Marca();
            // Dates are relative to today: depois is in two days and restricted, antes is
            // tomorrow, and excluido is today and then deleted.
            var depois = new EventoFactory().SaveOrUpdate(new Evento { Nome = "Depois " + marca, Data = DateTime.Today.AddDays(2), Restrito = true });
            var antes = new EventoFactory().SaveOrUpdate(new Evento { Nome = "Antes " + marca, Data = DateTime.Today.AddDays(1) });
            var excluido = new EventoFactory().SaveOrUpdate(new Evento { Nome = "Excluido " + marca, Data = DateTime.Today });
            new EventoFactory().DeleteObj(excluido.Evento_ID);
            var nossos = new[] { depois.Evento_ID, antes.Evento_ID, excluido.Evento_ID };

            // Where keeps the factory's order, so the expected list also checks sorting.
            var disponiveis = new EventoFactory().GetItensDisponiveis().Select(e => e.Evento_ID).Where(nossos.Contains);
            // Ordered by Data ascending (antes, then depois), with the deleted event left out.
            Assert.Equal(new[] { antes.Evento_ID, depois.Evento_ID }, disponiveis);
            Assert.Equal(depois.Evento_ID, new EventoFactory().GetObjByUrl("depois-" + marca).Evento_ID);
            // An unknown url gives back an object with id 0, not null.
            Assert.Equal(0, new EventoFactory().GetObjByUrl(Marca()).Evento_ID);
            // EventIsRestricted finds the event by its derived url and reports Restrito.
            Assert.True(new EventoFactory().EventIsRestricted("depois-" + marca));
            Assert.False(new EventoFactory().EventIsRestricted("antes-" + marca));
        }

        [Fact]
        public void FAQAtivoACadaSalvar()
        {
            // The change sets Ativo to false.
            var (novo, atualizado, excluido) = Ciclo<FAQ>(() => new FAQFactory(), f => f.FAQ_ID, () => new FAQ(), f => f.Ativo = false);
            Assert.True(novo.Ativo);
            // FAQ reads back as active after the change, so each save sets Ativo again; only
            // deletion leaves it false.
            Assert.True(atualizado.Ativo);
            Assert.False(excluido.Ativo);
        }

        [Fact]
        public void MunicipioRegistros()
        {
            var marca = Marca();
            // Same Url rule as Convenio: "Brasília x" gives "brasilia-x", and "Goiânia x" gives
            // "goiania-x".
            var (novo, atualizado, excluido) = Ciclo<Municipio>(() => new MunicipioFactory(), m => m.Municipio_ID, () => new Municipio { Nome = "Brasília " + marca }, m => m.Nome = "Goiânia " + marca);
            Assert.True(novo.Excluido == false && novo.Url == "brasilia-" + marca);
            Assert.Equal("goiania-" + marca, atualizado.Url);
            Assert.True(excluido.Excluido);
        }
    }
}
