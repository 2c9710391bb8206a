/*
 * EF Core context for a PostgreSQL database through Npgsql, exposing a DbSet for each mapped
 * entity. The first instance built in the process creates the schema if the database is missing,
 * and later instances skip that step. The connection string comes from the BACKEND_CONNECTION
 * environment variable, with a built-in local default when it is unset, and is read each time a
 * context configures itself.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace Data.Models
{
    public class BackendContext : DbContext
    {
        private const string ConexaoPadrao = "Host=localhost;Database=backend;Username=postgres;Password=postgres";
        /// <summary>
        /// The lock object and flag are shared by every instance, so only one thread at a time can
        /// run EnsureCreated, and it runs once per process.
        /// </summary>
        private static readonly object Criacao = new object();
        private static bool Criado;

        static BackendContext()
        {
            // The factories save DateTime.Now and Brasília times: keep them as timestamp without time zone.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        }

        public BackendContext()
        {
            lock (Criacao)
            {
                if (!Criado)
                {
                    // EnsureCreated builds tables only when the database does not exist; it does
                    // not change an existing schema to match edited models. If it throws, Criado
                    // stays false and the next context tries again.
                    Database.EnsureCreated();
                    Criado = true;
                }
            }
        }

        public DbSet<Agenda> Agenda { get; set; }
        public DbSet<Album> Album { get; set; }
        public DbSet<Arquivo> Arquivo { get; set; }
        public DbSet<Artigo> Artigo { get; set; }
        public DbSet<Autor> Autor { get; set; }
        public DbSet<Banner> Banner { get; set; }
        public DbSet<Blog> Blog { get; set; }
        public DbSet<Carrinho> Carrinho { get; set; }
        public DbSet<CarrinhoItem> CarrinhoItem { get; set; }
        public DbSet<ClienteEvento> ClienteEvento { get; set; }
        public DbSet<Contato> Contato { get; set; }
        public DbSet<ContatoResposta> ContatoResposta { get; set; }
        public DbSet<Convenio> Convenio { get; set; }
        public DbSet<Depoimento> Depoimento { get; set; }
        public DbSet<Equipe> Equipe { get; set; }
        public DbSet<Especialidade> Especialidade { get; set; }
        public DbSet<Estado> Estado { get; set; }
        public DbSet<Evento> Evento { get; set; }
        public DbSet<EventoCliente> EventoCliente { get; set; }
        public DbSet<FAQ> FAQ { get; set; }
        public DbSet<Idioma> Idioma { get; set; }
        public DbSet<Municipio> Municipio { get; set; }
        public DbSet<Noticia> Noticia { get; set; }
        public DbSet<Page> Page { get; set; }
        public DbSet<Pedido> Pedido { get; set; }
        public DbSet<Portfolio> Portfolio { get; set; }
        public DbSet<PortfolioImagem> PortfolioImagem { get; set; }
        /// <summary>
        /// Categoria has no set here; EF maps it through Produto's Categoria navigation, as it maps
        /// TipoAlbum through Album.
        /// </summary>
        public DbSet<Produto> Produto { get; set; }
        public DbSet<ProdutoImagem> ProdutoImagem { get; set; }
        public DbSet<Representante> Representante { get; set; }
        public DbSet<Servico> Servico { get; set; }
        public DbSet<TipoPage> TipoPage { get; set; }
        public DbSet<Users> Users { get; set; }
        public DbSet<Video> Video { get; set; }
        public DbSet<Voucher> Voucher { get; set; }
        public DbSet<VoucherEmitido> VoucherEmitido { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(Environment.GetEnvironmentVariable("BACKEND_CONNECTION") ?? ConexaoPadrao);
        }
    }
}
