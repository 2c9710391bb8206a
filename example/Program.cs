using System;
using System.Linq;
using Data.Models;
using Framework.Factories.Catalogo;
using Framework.Factories.Comunicacao;

// Saves a product in a category and a news item through the factories, as the site does, lists them,
// soft-deletes the news item and prints what PostgreSQL gives back.
var produto = new ProdutoFactory().SaveOrUpdate(new Produto
{
    Nome = "Cadeira de Balanço",
    Habilitado = true,
    Categoria = new Categoria { Url = "moveis" },
});
var noticia = new NoticiaFactory().SaveOrUpdate(new Noticia { Nome = "Inauguração da Loja" });

foreach (var item in new ProdutoFactory().GetCategoria("moveis").Where(p => p.Produto_ID == produto.Produto_ID))
    Console.WriteLine($"Produto {item.Produto_ID}: {item.Nome} ({item.Url}), cadastrado em {item.DataCadastro}");
foreach (var item in new NoticiaFactory().GetItens().Where(n => n.Noticia_ID == noticia.Noticia_ID))
    Console.WriteLine($"Notícia {item.Noticia_ID}: {item.Nome} ({item.Url}), {item.Data} em Brasília");

new NoticiaFactory().DeleteObj(noticia.Noticia_ID);
var lida = new NoticiaFactory().GetObj(noticia.Noticia_ID);
Console.WriteLine($"Notícia {lida.Noticia_ID} excluída: {lida.Excluido}, habilitada: {lida.Habilitado}");
Console.WriteLine($"Ainda na lista de notícias: {new NoticiaFactory().GetItens().Any(n => n.Noticia_ID == lida.Noticia_ID)}");
