/*
 * Integration tests for the communication factories, mostly through Registros.Ciclo. They cover
 * list filters on Habilitado or deletion, Url derivation from names (including accents,
 * punctuation and extra spaces), a count-limited list, code lookups that return null, and Brasília
 * timestamps on news items.
 */
using System;
using System.Linq;
using Data.Models;
using Framework.Factories.Comunicacao;
using Xunit;
using static Backend.Tests.Registros;

namespace Backend.Tests
{
    public class ComunicacaoTests
    {
        [Fact]
        public void AlbumRegistros()
        {
            // Same cycle as Agenda, with DataCadastro also stamped in local time on save.
            var (novo, atualizado, excluido) = Ciclo<Album>(() => new AlbumFactory(), a => a.Album_ID, () => new Album(), a => a.Ativo = false);
            Assert.True(novo.Excluido == false && novo.Ativo == true);
            Agora(novo.DataCadastro, DateTime.Now);
            Assert.False(atualizado.Ativo);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void AlbunsDeUmTipo()
        {
            var marca = Marca();
            var fotos = new AlbumFactory().SaveOrUpdate(new Album { TipoAlbum = new TipoAlbum { Nome = "Fotos " + marca } });
            var videos = new AlbumFactory().SaveOrUpdate(new Album { TipoAlbum = new TipoAlbum { Nome = "Videos " + marca } });
            // Only the album whose TipoAlbum Nome matches is returned; Marca keeps other runs out.
            var achados = new AlbumFactory().GetByTipoAlbum("Fotos " + marca).Select(a => a.Album_ID).ToList();
            Assert.Equal(new[] { fotos.Album_ID }, achados);
            new AlbumFactory().DeleteObj(fotos.Album_ID);
            // After deletion the album no longer appears under its type.
            Assert.Empty(new AlbumFactory().GetByTipoAlbum("Fotos " + marca));
        }

        [Fact]
        public void ArtigoRegistros()
        {
            var marca = Marca();
            // Url comes from Nome: "Artigo Único x" becomes "artigo-unico-x". Habilitado defaults
            // to true.
            var (novo, atualizado, excluido) = Ciclo<Artigo>(() => new ArtigoFactory(), a => a.Artigo_ID, () => new Artigo { Nome = "Artigo Único " + marca }, a => a.Habilitado = false);
            Assert.Equal("artigo-unico-" + marca, novo.Url);
            Assert.True(novo.Habilitado);
            Assert.False(atualizado.Habilitado);
            Assert.True(excluido.Excluido == true && excluido.Habilitado == false);
        }

        [Fact]
        public void AutorListaSoHabilitados()
        {
            var (novo, atualizado, excluido) = Ciclo<Autor>(() => new AutorFactory(), a => a.Autor_ID, () => new Autor(), a => a.Habilitado = false);
            Assert.True(novo.Habilitado);
            // Setting Habilitado to false removes the author from GetItens without deleting it.
            Assert.DoesNotContain(new AutorFactory().GetItens(), a => a.Autor_ID == atualizado.Autor_ID);
            Assert.True(excluido.Excluido == true && excluido.Habilitado == false);
        }

        [Fact]
        public void BlogRegistros()
        {
            var marca = Marca();
            // Url comes from Nome ("Blog x" gives "blog-x"). The change to "Outro" is checked only
            // on Nome.
            var (novo, atualizado, excluido) = Ciclo<Blog>(() => new BlogFactory(), b => b.Blog_ID, () => new Blog { Nome = "Blog " + marca }, b => b.Nome = "Outro");
            Assert.Equal("blog-" + marca, novo.Url);
            Assert.True(novo.Habilitado);
            Assert.Equal("Outro", atualizado.Nome);
            Assert.True(excluido.Excluido == true && excluido.Habilitado == false);
        }

        [Fact]
        public void PrimeirosPosts()
        {
            new BlogFactory().SaveOrUpdate(new Blog { Nome = "Post " + Marca() });
            new BlogFactory().SaveOrUpdate(new Blog { Nome = "Post " + Marca() });
            // Two posts were just saved, but GetItens(1) returns exactly one, so its argument caps
            // the count.
            Assert.Single(new BlogFactory().GetItens(1));
        }

        [Fact]
        public void PostsPorHabilitado()
        {
            var mercado = new BlogFactory().SaveOrUpdate(new Blog { Nome = "Mercado " + Marca() });
            var fabrica = new BlogFactory();
            var blog = fabrica.SaveOrUpdate(new Blog { Nome = "Blog " + Marca() });
            // This post is disabled after creation, through the same factory that saved it.
            blog.Habilitado = false;
            fabrica.SaveOrUpdate(blog);

            var itensMercado = new BlogFactory().GetItensMercado().Select(b => b.Blog_ID).ToList();
            var itensBlog = new BlogFactory().GetItensBlog().Select(b => b.Blog_ID).ToList();
            // Each list holds one of the two posts: the enabled one shows up only in
            // GetItensMercado, the disabled one only in GetItensBlog.
            Assert.Contains(mercado.Blog_ID, itensMercado);
            Assert.DoesNotContain(blog.Blog_ID, itensMercado);
            Assert.Contains(blog.Blog_ID, itensBlog);
            Assert.DoesNotContain(mercado.Blog_ID, itensBlog);
        }

        [Fact]
        public void ServicoRegistros()
        {
            var marca = Marca();
            var (novo, atualizado, excluido) = Ciclo<Servico>(() => new ServicoFactory(), s => s.Servico_ID, () => new Servico { Nome = "Serviço " + marca },
                s => { s.Nome = "Instalação " + marca; s.Nome_EN = "Setup " + marca; });
            Assert.Equal("servico-" + marca, novo.Url);
            // With no Nome_EN or Nome_ES, both language Urls start as null.
            Assert.True(novo.Habilitado == true && novo.Url_EN == null && novo.Url_ES == null);
            Assert.Equal("instalacao-" + marca, atualizado.Url);
            // Setting Nome_EN derives Url_EN ("Setup x" gives "setup-x"), while Url_ES stays null
            // because Nome_ES is still unset.
            Assert.Equal("setup-" + marca, atualizado.Url_EN);
            Assert.Null(atualizado.Url_ES);
            Assert.True(excluido.Excluido == true && excluido.Habilitado == false);
        }

        [Fact]
        public void UrlSemAcentosPontuacaoNemEspacos()
        {
            var marca = Marca();
            var servico = new ServicoFactory().SaveOrUpdate(new Servico
            {
                Nome = "  Promoção de Verão, Já! -- " + marca + "  ",
                Nome_ES = "Ação & Reação_" + marca.ToUpper(),
            });
            // Leading and trailing spaces are trimmed, accents and punctuation dropped, and runs
            // of spaces and hyphens become one hyphen. So "  Promoção de Verão, Já! -- x  " gives
            // "promocao-de-verao-ja-x".
            Assert.Equal("promocao-de-verao-ja-" + marca, servico.Url);
            // In "Ação & Reação_X", the spaced "&" collapses to one hyphen, the underscore is
            // dropped with nothing in its place, and the upper case is lowered, giving
            // "acao-reacaox".
            Assert.Equal("acao-reacao" + marca, servico.Url_ES);
        }

        [Fact]
        public void VideoRegistros()
        {
            // Same cycle and expectations as the Agenda test.
            var (novo, atualizado, excluido) = Ciclo<Video>(() => new VideoFactory(), v => v.Video_ID, () => new Video(), v => v.Ativo = false);
            Assert.True(novo.Ativo);
            Assert.False(atualizado.Ativo);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void VoucherEmitidoRegistros()
        {
            var marca = Marca();
            // The change sets Codigo, which is read back unchanged.
            var (novo, atualizado, excluido) = Ciclo<VoucherEmitido>(() => new VoucherEmitidoFactory(), v => v.VoucherEmitido_ID, () => new VoucherEmitido(), v => v.Codigo = marca);
            // Deletion is checked only through Ativo.
            Assert.True(novo.Ativo);
            Assert.Equal(marca, atualizado.Codigo);
            Assert.False(excluido.Ativo);
        }

        [Fact]
        public void VoucherEmitidoPorClienteECodigo()
        {
            var cliente = new Random().Next(1, int.MaxValue);
            var codigo = Marca();
            // Both records belong to the same random client but to different voucher ids; only the
            // first has a code.
            var emitido = new VoucherEmitidoFactory().SaveOrUpdate(new VoucherEmitido { Voucher_ID = 7, ClienteUsuario_ID = cliente, Codigo = codigo });
            new VoucherEmitidoFactory().SaveOrUpdate(new VoucherEmitido { Voucher_ID = 8, ClienteUsuario_ID = cliente });

            // GetObj(voucherId, clientId) returns a list filtered on both ids, so the voucher 8
            // record is left out.
            Assert.Equal(new[] { emitido.VoucherEmitido_ID }, new VoucherEmitidoFactory().GetObj(7, cliente).Select(v => v.VoucherEmitido_ID));
            Assert.Equal(emitido.VoucherEmitido_ID, new VoucherEmitidoFactory().GetObjByCode(codigo).VoucherEmitido_ID);
            // Unlike VoucherFactory, an unknown code here gives back null.
            Assert.Null(new VoucherEmitidoFactory().GetObjByCode(Marca()));
        }

        [Fact]
        public void NoticiaRegistrosEmHorarioDeBrasilia()
        {
            var marca = Marca();
            // Url comes from Nome and is re-derived on rename ("Notícia x" gives "noticia-x",
            // "Nova x" gives "nova-x").
            var (novo, atualizado, excluido) = Ciclo<Noticia>(() => new NoticiaFactory(), n => n.Noticia_ID, () => new Noticia { Nome = "Notícia " + marca }, n => n.Nome = "Nova " + marca);
            Assert.Equal("noticia-" + marca, novo.Url);
            Assert.True(novo.Habilitado);
            // Data is stamped in Brasília time, UTC minus three hours.
            Agora(novo.Data, DateTime.UtcNow.AddHours(-3));
            Assert.Equal("nova-" + marca, atualizado.Url);
            Assert.True(excluido.Excluido == true && excluido.Habilitado == false);
        }
    }
}
