/*
 * Integration tests for the catalogue factories, built on Registros.Ciclo like the CMS tests. They
 * check defaults, Url derivation per language, edit timestamps, which lists leave out disabled or
 * deleted products, and image records that stay listed after deletion.
 */
using System;
using System.Linq;
using Data.Models;
using Framework.Factories.Catalogo;
using Xunit;
using static Backend.Tests.Registros;

namespace Backend.Tests
{
    public class CatalogoTests
    {
        [Fact]
        public void PortfolioUrlsACadaSalvar()
        {
            var marca = Marca();
            // The change also sets Ativo to false, which does not persist: Ativo reads back as
            // true.
            var (novo, atualizado, excluido) = Ciclo<Portfolio>(() => new PortfolioFactory(), p => p.Portfolio_ID, () => new Portfolio { Nome = "Decoração " + marca },
                p => { p.Ativo = false; p.Nome_EN = "Decor " + marca; p.Nome_ES = "Decoración " + marca; });
            // Url_EN is null here because Nome_EN is unset; each language Url is only derived from
            // its own name.
            Assert.True(novo.Ativo == true && novo.Excluido == false && novo.Url == "decoracao-" + marca && novo.Url_EN == null);
            Assert.True(atualizado.Ativo);
            // "Decor x" gives "decor-x", and "Decoración x" gives "decoracion-x" in Url_ES.
            Assert.Equal("decor-" + marca, atualizado.Url_EN);
            Assert.Equal("decoracion-" + marca, atualizado.Url_ES);
            Assert.True(excluido.Excluido);
        }

        [Fact]
        public void PortfolioImagemRegistros()
        {
            // Deleted images stay in GetItens, so Ciclo is told to skip its not-listed check.
            var (novo, atualizado, excluido) = Ciclo<PortfolioImagem>(() => new PortfolioImagemFactory(), p => p.PortfolioImagem_ID, () => new PortfolioImagem(),
                p => p.Ativo = null, excluidoSaiDaLista: false);
            Assert.True(novo.Ativo);
            // A null Ativo is stored as null rather than replaced with a default.
            Assert.Null(atualizado.Ativo);
            Assert.False(excluido.Ativo);
        }

        [Fact]
        public void ProdutoRegistros()
        {
            var marca = Marca();
            var (novo, atualizado, excluido) = Ciclo<Produto>(() => new ProdutoFactory(), p => p.Produto_ID, () => new Produto { Nome = "Cadeira Açu " + marca }, p => p.Nome = "Mesa " + marca);
            Assert.Equal("cadeira-acu-" + marca, novo.Url);
            Agora(novo.DataCadastro, DateTime.Now);
            // DataEdicao stays null on creation and is only stamped when an existing product is
            // saved again.
            Assert.Null(novo.DataEdicao);
            Assert.Equal("mesa-" + marca, atualizado.Url);
            Agora(atualizado.DataEdicao, DateTime.Now);
            Assert.True(excluido.Excluido);
        }

        [Fact]
        public void ProdutosPorCategoriaEDaHome()
        {
            var marca = Marca();
            var moveis = new Categoria { Url = marca };
            var fabrica = new ProdutoFactory();
            // naHome and excluido share one Categoria instance, whose Url is Marca. The disabled
            // product has no category.
            var naHome = fabrica.SaveOrUpdate(new Produto { Nome = "Sofá " + marca, Habilitado = true, Categoria = moveis });
            var desabilitado = new ProdutoFactory().SaveOrUpdate(new Produto { Nome = "Banco " + marca, Habilitado = false });
            var excluido = fabrica.SaveOrUpdate(new Produto { Nome = "Mesa " + marca, Habilitado = true, Categoria = moveis });
            fabrica.DeleteObj(excluido.Produto_ID);

            // The deleted product in the same category is left out, so only naHome is returned.
            Assert.Equal(new[] { naHome.Produto_ID }, new ProdutoFactory().GetCategoria(marca).Select(p => p.Produto_ID));
            // Contains checks are used because the home list also holds other runs' products.
            var home = new ProdutoFactory().GetItensByHome().Select(p => p.Produto_ID).ToList();
            Assert.Contains(naHome.Produto_ID, home);
            Assert.DoesNotContain(desabilitado.Produto_ID, home);
            Assert.DoesNotContain(excluido.Produto_ID, home);
        }

        [Fact]
        public void ProdutoImagemRegistros()
        {
            var (novo, atualizado, excluido) = Ciclo<ProdutoImagem>(() => new ProdutoImagemFactory(), p => p.ProdutoImagem_ID, () => new ProdutoImagem(),
                p => p.Ativo = null, excluidoSaiDaLista: false);
            Assert.True(novo.Ativo);
            Assert.Null(atualizado.Ativo);
            Assert.False(excluido.Ativo);
        }
    }
}
