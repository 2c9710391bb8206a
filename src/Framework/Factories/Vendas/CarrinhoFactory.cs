/*
 * Keeps Carrinho rows through the inherited repository, with Ativo as the only state flag: inserts
 * set it along with Data_Inicial, DeleteObj clears it, and GetItens lists only active carts.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Vendas
{
    public class CarrinhoFactory : GenericRepository<Carrinho>
    {
        public IEnumerable<Carrinho> GetItens()
        {
            return Context.Carrinho.Where(a=> a.Ativo == true).ToList();
        }

        public Carrinho GetObj(int? Id)
        {
            var x = Context.Carrinho.Where(a => a.Carrinho_ID == Id).FirstOrDefault();
            if (x == null) return new Carrinho(); else return x;
        }

        public Carrinho SaveOrUpdate(Carrinho model)
        {
            // A Carrinho_ID above 0 updates the cart; 0 or below inserts a new one.
            if (model.Carrinho_ID > 0) //Existe ID Preenchido
            {
                Update(model);
            }
            else //Novo Registro
            {
                model.Ativo = true;
                model.Data_Inicial = DateTime.Now;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id)
        {
            Carrinho x = Context.Carrinho.Where(a => a.Carrinho_ID == id).FirstOrDefault();
            // Deletion keeps the row and only clears Ativo; an unknown id returns false.
            if (x != null) { x.Ativo = false; Update(x); return true; } else return false;
        }
    }
}
