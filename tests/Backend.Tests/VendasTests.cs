/*
 * Integration tests for the sales factories through Registros.Ciclo. They check creation dates,
 * edits to those dates, and that deleted cart items and orders stay listed.
 */
using System;
using Data.Models;
using Framework.Factories.Vendas;
using Xunit;
using static Backend.Tests.Registros;

namespace Backend.Tests
{
    public class VendasTests
    {
        [Fact]
        public void CarrinhoRegistros()
        {
            var ontem = DateTime.Today.AddDays(-1);
            // Data_Inicial is stamped with the current time on creation; changing it to yesterday
            // persists.
            var (novo, atualizado, excluido) = Ciclo<Carrinho>(() => new CarrinhoFactory(), c => c.Carrinho_ID, () => new Carrinho(), c => c.Data_Inicial = ontem);
            Assert.True(novo.Ativo);
            Agora(novo.Data_Inicial, DateTime.Now);
            Assert.Equal(ontem, atualizado.Data_Inicial);
            // Deletion is checked only through Ativo.
            Assert.False(excluido.Ativo);
        }

        [Fact]
        public void CarrinhoItemExcluirSoSalvaDeNovo()
        {
            var ontem = DateTime.Today.AddDays(-1);
            // Deleted cart items stay in GetItens, so Ciclo's not-listed check is turned off.
            var (novo, atualizado, excluido) = Ciclo<CarrinhoItem>(() => new CarrinhoItemFactory(), c => c.CarrinhoItem_ID, () => new CarrinhoItem(),
                c => c.Data_Insercao = ontem, excluidoSaiDaLista: false);
            Agora(novo.Data_Insercao, DateTime.Now);
            Assert.Equal(ontem, atualizado.Data_Insercao);
            // The item is still listed after the delete.
            Assert.Contains(new CarrinhoItemFactory().GetItens(), c => c.CarrinhoItem_ID == excluido.CarrinhoItem_ID);
        }

        [Fact]
        public void PedidoDatasDeCadastroEAtualizacao()
        {
            // The change does nothing, so the second save only exercises the factory's update
            // path.
            var (novo, atualizado, excluido) = Ciclo<Pedido>(() => new PedidoFactory(), p => p.Pedido_ID, () => new Pedido(), p => { }, excluidoSaiDaLista: false);
            Agora(novo.Data_Cadastro, DateTime.Now);
            Assert.Null(novo.Data_Update);
            // Data_Update starts as null and is stamped on that save, while Data_Cadastro keeps
            // its first value.
            Agora(atualizado.Data_Update, DateTime.Now);
            Assert.Equal(novo.Data_Cadastro, atualizado.Data_Cadastro);
            // Deleted orders also stay in GetItens.
            Assert.Contains(new PedidoFactory().GetItens(), p => p.Pedido_ID == excluido.Pedido_ID);
        }
    }
}
