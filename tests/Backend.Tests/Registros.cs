/*
 * Shared helpers for the factory tests. Ciclo drives a record through create, list, read, edit and
 * delete, and returns three snapshots for the caller to check. Marca gives short unique strings,
 * and Agora checks a timestamp against a clock with a tolerance.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Backend.Tests
{
    // The steps every factory's records test shares, each through a new factory as the site makes one:
    // two new records saved and read back, the first changed and saved again, the second deleted.
    internal static class Registros
    {
        public static (T novo, T atualizado, T excluido) Ciclo<T>(Func<dynamic> fabrica, Func<T, int> id, Func<T> novo,
            Action<T> mudar, bool excluidoSaiDaLista = true, Func<dynamic, int, bool> excluir = null)
        {
            // The default excluir calls DeleteObj with the id alone; callers override it when
            // DeleteObj takes more arguments.
            excluir ??= (f, i) => f.DeleteObj(i);
            T a = fabrica().SaveOrUpdate(novo());
            T b = fabrica().SaveOrUpdate(novo());
            // Ids must be positive and increase from one save to the next.
            Assert.True(id(a) > 0 && id(b) > id(a));
            IEnumerable<T> lista = fabrica().GetItens();
            Assert.Contains(lista, x => id(x) == id(a));
            Assert.Contains(lista, x => id(x) == id(b));
            // This read happens before the edit, so the first tuple item shows the record as the
            // factory first stored it.
            T lido = fabrica().GetObj(id(a));
            // An unknown id must come back as an object with id 0; a null here would throw inside
            // id.
            Assert.Equal(0, id((T)fabrica().GetObj(-1)));

            // The same factory instance reads the record and saves it back.
            var editor = fabrica();
            T editado = editor.GetObj(id(a));
            mudar(editado);
            editor.SaveOrUpdate(editado);

            Assert.True(excluir(fabrica(), id(b)));
            // Deleting an unknown id must report false instead of throwing.
            Assert.False(excluir(fabrica(), -1));
            if (excluidoSaiDaLista)
            {
                IEnumerable<T> depois = fabrica().GetItens();
                Assert.DoesNotContain(depois, x => id(x) == id(b));
            }
            // Returns the pre-edit read, the edited record read afresh, and the deleted record,
            // which must still be readable by id.
            return (lido, fabrica().GetObj(id(a)), fabrica().GetObj(id(b)));
        }

        /// <summary>
        /// The "N" format gives 32 lowercase hex digits without hyphens, so the first 10 are safe
        /// inside urls and names.
        /// </summary>
        public static string Marca() => Guid.NewGuid().ToString("N").Substring(0, 10);

        public static void Agora(DateTime? data, DateTime agora)
        {
            // data.Value throws when the date is null, so a missing timestamp fails the test.
            // Otherwise the date must lie within two minutes either side of agora.
            Assert.InRange(data.Value, agora.AddMinutes(-2), agora.AddMinutes(2));
        }
    }
}
