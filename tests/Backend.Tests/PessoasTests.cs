/*
 * Integration tests for the people factories through Registros.Ciclo. Two follow the usual active
 * and soft-delete pattern; the Users test passes its own delete step, because that factory's
 * DeleteObj also takes an IP.
 */
using System;
using Data.Models;
using Framework.Factories.Pessoas;
using Xunit;
using static Backend.Tests.Registros;

namespace Backend.Tests
{
    public class PessoasTests
    {
        [Fact]
        public void EquipeRegistros()
        {
            // Same cycle and expectations as the Agenda test.
            var (novo, atualizado, excluido) = Ciclo<Equipe>(() => new EquipeFactory(), e => e.Equipe_ID, () => new Equipe(), e => e.Ativo = false);
            Assert.True(novo.Ativo);
            Assert.False(atualizado.Ativo);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void RepresentanteRegistros()
        {
            // Same cycle and expectations as the Agenda test.
            var (novo, atualizado, excluido) = Ciclo<Representante>(() => new RepresentanteFactory(), r => r.Representante_ID, () => new Representante(), r => r.Ativo = false);
            Assert.True(novo.Ativo);
            Assert.False(atualizado.Ativo);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false);
        }

        [Fact]
        public void UsersRegistrosGuardamIpAoExcluir()
        {
            // The custom excluir passes an IP to DeleteObj. Ciclo also calls it with id -1 and
            // expects false.
            var (novo, atualizado, excluido) = Ciclo<Users>(() => new UsersFactory(), u => u.User_ID, () => new Users(), u => u.IP = "127.0.0.2",
                excluir: (f, id) => f.DeleteObj(id, "127.0.0.3"));
            Assert.True(novo.Ativo);
            Agora(novo.DataCadastro, DateTime.Now);
            Assert.Equal("127.0.0.2", atualizado.IP);
            Assert.True(excluido.Excluido == true && excluido.Ativo == false && excluido.IP == "127.0.0.3");
        }
    }
}
