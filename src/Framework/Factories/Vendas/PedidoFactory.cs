/*
 * Keeps Pedido rows through the inherited repository, stamping Data_Cadastro on insert and
 * Data_Update on each update. GetItens returns every order unfiltered.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Vendas
{
    public class PedidoFactory : GenericRepository<Pedido>
    {
        public IEnumerable<Pedido> GetItens()
        {
            return Context.Pedido.ToList();
        }

        public Pedido GetObj(int? Id)
        {
            var x = Context.Pedido.Where(a => a.Pedido_ID == Id).FirstOrDefault();
            if (x == null) return new Pedido(); else return x;
        }

        public Pedido SaveOrUpdate(Pedido model)
        {
            // A Pedido_ID above 0 updates the order and refreshes Data_Update, leaving
            // Data_Cadastro as the model already holds it.
            if (model.Pedido_ID > 0) //Existe ID Preenchido
            {
                model.Data_Update = DateTime.Now;
                Update(model);
            }
            else //Novo Registro
            {
                model.Data_Cadastro = DateTime.Now;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id)
        {
            Pedido x = Context.Pedido.Where(a => a.Pedido_ID == id).FirstOrDefault();
            // The order is handed to Update unchanged and true is returned; an unknown id returns
            // false.
            if (x != null) { Update(x); return true; } else return false;
        }
    }
}
