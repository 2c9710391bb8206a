/*
 * Keeps CarrinhoItem rows through the inherited repository. GetItens returns every row with no
 * filter, and new items get Data_Insercao set to the current time before Save.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Vendas
{
    public class CarrinhoItemFactory : GenericRepository<CarrinhoItem>
    {
        public IEnumerable<CarrinhoItem> GetItens()
        {
            return Context.CarrinhoItem.ToList();
        }

        public CarrinhoItem GetObj(int? Id)
        {
            var x = Context.CarrinhoItem.Where(a => a.CarrinhoItem_ID == Id).FirstOrDefault();
            // When nothing matches, a new, empty CarrinhoItem is returned instead of null.
            if (x == null) return new CarrinhoItem(); else return x;
        }

        public CarrinhoItem SaveOrUpdate(CarrinhoItem model)
        {
            if (model.CarrinhoItem_ID > 0) //Existe ID Preenchido
            {
                Update(model);
            }
            else //Novo Registro
            {
                model.Data_Insercao = DateTime.Now;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id)
        {
            CarrinhoItem x = Context.CarrinhoItem.Where(a => a.CarrinhoItem_ID == id).FirstOrDefault();
            // The found item is passed to Update with no field changed, and true is returned;
            // false comes back only when no row has this id.
            if (x != null) { Update(x); return true; } else return false;
        }
    }
}
