/*
 * Data access for Voucher rows on the inherited generic repository. Vouchers use Habilitado and
 * Excluido as their flags instead of Ativo. Besides the usual list, lookup, save and soft delete,
 * it offers filtered lists by stock, by due date and by product category. GetObjByCode looks a
 * voucher up by its code. Lookups return a blank Voucher instead of null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Framework.Tools;

namespace Framework.Factories.CMS
{
    public class VoucherFactory : Data.Repositories.GenericRepository<Data.Models.Voucher>
    {

        public IEnumerable<Data.Models.Voucher> GetItens()
        {
            return this.Context.Voucher.Where(a => a.Excluido != true).ToList();
        }

        public Data.Models.Voucher GetObj(int? Id)
        {
            var obj = this.Context.Voucher.Where(a => a.Voucher_ID == Id).FirstOrDefault();

            if (obj == null)
                return new Data.Models.Voucher();
            else
                return obj;
        }

        public Data.Models.Voucher SaveOrUpdate(Data.Models.Voucher model)
        {
            // An ID of 0 or below is new: Data_Criado comes from Helpers.HorarioBrasilia, and the
            // row starts enabled and not deleted.
            if (model.Voucher_ID > 0)
            {
                this.Update(model);
            }
            else
            {
                model.Data_Criado = Helpers.HorarioBrasilia();
                model.Habilitado = true;
                model.Excluido = false;
                this.Save(model);
            }

            return model;
        }

        public bool DeleteObj(int id)
        {
            var obj = this.Context.Voucher.Where(a => a.Voucher_ID == id).FirstOrDefault();

            if (obj != null)
            {
                // Deletion clears Habilitado rather than Ativo; a missing ID returns false.
                obj.Excluido = true;
                obj.Habilitado = false;
                this.Update(obj);
                return true;
            }
            return false;
        }

        public IEnumerable<Data.Models.Voucher> GetItensDisponiveis()
        {
            // DateTime.Today is midnight of the server's local date, so a voucher whose
            // Data_Vencimento falls at any time today still qualifies, while one due yesterday
            // does not.
            DateTime datahoje = DateTime.Today;
            return this.Context.Voucher.Where(a => a.Excluido != true && a.Quantidade > 0 && a.Data_Vencimento >= datahoje).ToList();
        }

        public IEnumerable<Data.Models.Voucher> GetItensDisponiveisByCategoria(string url) 
        {
            DateTime datahoje = DateTime.Today;
            // The category is matched by exact equality on Url, reached through Produto.Categoria.
            return this.Context.Voucher.Where(a => a.Excluido != true && a.Quantidade > 0 && a.Data_Vencimento >= datahoje && a.Produto.Categoria.Url.Equals(url)).ToList();

        }

        public IEnumerable<Data.Models.Voucher> GetItensEmEstoque()
        {
            // Like GetItensDisponiveis but with no Data_Vencimento test, so expired vouchers that
            // still have stock are included.
            return this.Context.Voucher.Where(a => a.Excluido != true && a.Quantidade > 0).ToList();
        }

        public Data.Models.Voucher GetObjByCode(string codigo)
        {
            // The code match ignores Excluido and Habilitado, so deleted or disabled vouchers are
            // still found; a miss gives a blank Voucher.
            Data.Models.Voucher model = this.Context.Voucher.Where(a => a.Codigo == codigo).FirstOrDefault();

            if (model == null)
                return new Data.Models.Voucher();
            else
                return model;
        }


    }
}
