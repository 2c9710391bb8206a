/*
 * Keeps VoucherEmitido rows through the inherited repository, with Ativo as the only state flag:
 * inserts set it, DeleteObj clears it, and GetItens lists only active rows. Further lookups find
 * vouchers by voucher and client pair or by Codigo.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Comunicacao
{
    public class VoucherEmitidoFactory : GenericRepository<VoucherEmitido>
    {
        public IEnumerable<VoucherEmitido> GetItens()
        {
            return Context.VoucherEmitido.Where(a => a.Ativo == true).ToList();
        }

        public VoucherEmitido GetObj(int? Id)
        {
            var x = Context.VoucherEmitido.Where(a => a.VoucherEmitido_ID == Id).FirstOrDefault();
            if (x == null) return new VoucherEmitido(); else return x;
        }

        public VoucherEmitido SaveOrUpdate(VoucherEmitido model)
        {
            if (model.VoucherEmitido_ID > 0) //Existe ID Preenchido
            {
                Update(model);
            }
            else //Novo Registro
            {
                model.Ativo = true;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id)
        {
            var x = Context.VoucherEmitido.Where(a => a.VoucherEmitido_ID == id).FirstOrDefault();
            if (x != null)
            {
                x.Ativo = false;

                // The row stays stored; the two-argument GetObj and GetObjByCode do not filter on
                // Ativo, so they still return it.
                Update(x);
                return true;
            }
            else return false;
        }

        public List<VoucherEmitido> GetObj(int Voucher_ID, int Cliente_ID)
        {
            // Cliente_ID is matched against ClienteUsuario_ID, and the list is empty when nothing
            // matches.
            return Context.VoucherEmitido.Where(a => a.Voucher_ID == Voucher_ID && a.ClienteUsuario_ID == Cliente_ID).ToList();
        }

        public VoucherEmitido GetObjByCode(string codigo)
        {
            // Unlike GetObj, this returns null when no voucher has the code.
            return Context.VoucherEmitido.Where(a => a.Codigo.Equals(codigo)).FirstOrDefault();
        }
    }
}
