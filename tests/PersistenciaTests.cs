/*
 * Checks the TorbeBexEntities model end to end against the database. xUnit builds a new instance
 * for each test and disposes it afterwards, so Limpar runs before and after every test and leaves
 * no row keyed 100 or more. Most tests call Gravar to store one fixed graph, then open fresh
 * contexts so that what they read comes from the store. Between them they cover the three
 * constructors, filtering, ordering and counting, updates and deletes, lazy and explicit loading
 * of relations, DataContract serialization of a loaded graph, and a SaveChanges that breaks a
 * foreign key and keeps nothing.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.EntityClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Persistencia;
using Xunit;

namespace Persistencia.Tests
{
    // Against the PostgreSQL database named in App.config; every row these tests store has a key of 100
    // or more, and is removed before and after each test.
    public class PersistenciaTests : IDisposable
    {
        public PersistenciaTests() { Limpar(); }

        public void Dispose() { Limpar(); }

        static void Limpar()
        {
            using (var contexto = new TorbeBexEntities())
            {
                // Each query is finished with ToList before its rows are marked for deletion, and
                // every deletion goes to the store in the single SaveChanges below.
                foreach (var detalhe in contexto.Detalhes.Where(d => d.detalhesid >= 100).ToList()) contexto.DeleteObject(detalhe);
                foreach (var pedido in contexto.Pedidos.Where(p => p.pedidoid >= 100).ToList()) contexto.DeleteObject(pedido);
                foreach (var cliente in contexto.Clientes.Where(c => c.clienteid >= 100).ToList()) contexto.DeleteObject(cliente);
                foreach (var produto in contexto.Produtos.Where(p => p.produtoid >= 100).ToList()) contexto.DeleteObject(produto);
                contexto.SaveChanges();
            }
        }

        // Cliente 100 with pedido 100, whose detalhes 100 and 101 name produtos 100 and 101.
        static void Gravar()
        {
            using (var contexto = new TorbeBexEntities())
            {
                var cliente = Cliente.CreateCliente(100);
                cliente.nome = "Ana";
                cliente.cidade = "Recife";
                // The clienteid of 0 given here is not what gets stored: setting Clientes on the
                // next line ties the pedido to cliente 100, and AdicionaUmGrafoEOLeDeVolta reads
                // clienteid back as 100.
                var pedido = Pedido.CreatePedido(100, 0);
                pedido.Clientes = cliente;
                pedido.datapedido = new DateTime(2026, 1, 2, 3, 4, 5);
                for (int i = 100; i <= 101; i++)
                {
                    var produto = Produto.CreateProduto(i);
                    produto.nome = "Produto " + i;
                    // For i of 100 and 101 this gives prices 100.25 and 101.25 and quantities 1
                    // and 2, so later tests can tell the two rows apart by value.
                    produto.preco = i + 0.25m;
                    contexto.AddToProdutos(produto);
                    var detalhe = Detalhe.CreateDetalhe(i, 0, 0);
                    detalhe.quantidade = i - 99;
                    detalhe.Produto = produto;
                    pedido.Detalhes.Add(detalhe);
                }
                // Adding the cliente also brings in the pedido and detalhes reachable from it
                // through navigation properties; the produtos were already added in the loop.
                contexto.AddToClientes(cliente);
                contexto.SaveChanges();
            }
        }

        [Fact]
        public void CadaConstrutorAbreOBancoComLazyLoading()
        {
            var cadeia = ConfigurationManager.ConnectionStrings["TorbeBexEntities"].ConnectionString;
            // One context per constructor: the default one, one from the named connection string,
            // and one from an EntityConnection built on the same string. Since Limpar has just
            // run, each must report no cliente keyed 100 or more.
            foreach (var contexto in new[] { new TorbeBexEntities(), new TorbeBexEntities(cadeia), new TorbeBexEntities(new EntityConnection(cadeia)) })
            {
                using (contexto)
                {
                    Assert.True(contexto.ContextOptions.LazyLoadingEnabled);
                    Assert.Equal(0, contexto.Clientes.Count(c => c.clienteid >= 100));
                }
            }
        }

        [Fact]
        public void AdicionaUmGrafoEOLeDeVolta()
        {
            Gravar();
            using (var contexto = new TorbeBexEntities())
            {
                var pedido = contexto.Pedidos.First(p => p.pedidoid == 100);
                Assert.Equal(100, pedido.clienteid);
                Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), pedido.datapedido);
                var detalhes = contexto.Detalhes.Where(d => d.pedidoid == 100).OrderBy(d => d.detalhesid).ToList();
                // With the detalhes ordered by detalhesid, detalhe 100 (produto 100, quantidade 1)
                // comes before detalhe 101 (produto 101, quantidade 2).
                Assert.Equal(new[] { 100, 101 }, detalhes.Select(d => d.produtoid));
                Assert.Equal(new int?[] { 1, 2 }, detalhes.Select(d => d.quantidade));
                Assert.Equal(101.25m, contexto.Produtos.First(p => p.produtoid == 101).preco);
                Assert.Equal("Ana", contexto.Clientes.First(c => c.clienteid == 100).nome);
            }
        }

        [Fact]
        public void ConsultaFiltraOrdenaEConta()
        {
            Gravar();
            using (var contexto = new TorbeBexEntities())
            {
                Assert.Equal(2, contexto.Produtos.Count(p => p.produtoid >= 100));
                // Produto 101 costs 101.25 and produto 100 costs 100.25, so descending order by
                // preco puts 101 first.
                Assert.Equal(101, contexto.Produtos.Where(p => p.produtoid >= 100).OrderByDescending(p => p.preco).First().produtoid);
                // Quantidades 1 and 2 belong to detalhes 100 and 101, so ascending order by
                // quantidade gives 100 then 101.
                Assert.Equal(new[] { 100, 101 }, contexto.Detalhes.Where(d => d.pedidoid == 100).OrderBy(d => d.quantidade).Select(d => d.detalhesid));
                // Cliente 100 has cidade Recife, so the OR is true and its negation false, and
                // FirstOrDefault must give null.
                Assert.Null(contexto.Clientes.FirstOrDefault(c => c.clienteid == 100 && !(c.cidade == "Recife" || c.cep != null)));
                // Gravar never sets endereco, so cliente 100 is stored without one and matches.
                Assert.Equal(100, contexto.Clientes.First(c => c.clienteid >= 100 && c.endereco == null).clienteid);
            }
        }

        [Fact]
        public void AlteraERemove()
        {
            Gravar();
            using (var contexto = new TorbeBexEntities())
            {
                contexto.Clientes.First(c => c.clienteid == 100).cidade = "Olinda";
                // The cidade change and the delete go to the store in one SaveChanges, and the
                // second context confirms both.
                contexto.DeleteObject(contexto.Detalhes.First(d => d.detalhesid == 101));
                contexto.SaveChanges();
            }
            using (var contexto = new TorbeBexEntities())
            {
                Assert.Equal("Olinda", contexto.Clientes.First(c => c.clienteid == 100).cidade);
                Assert.Equal(new[] { 100 }, contexto.Detalhes.Where(d => d.pedidoid == 100).Select(d => d.detalhesid));
            }
        }

        [Fact]
        public void RelacoesCarregamSobDemandaOuPorLoad()
        {
            Gravar();
            using (var contexto = new TorbeBexEntities())
            {
                var cliente = contexto.Clientes.First(c => c.clienteid == 100);
                // Reading cliente.Pedidos loads the relation on demand, since lazy loading is on
                // by default.
                var pedido = Assert.Single(cliente.Pedidos);
                Assert.Same(cliente, pedido.Clientes);
                var detalhes = pedido.Detalhes.OrderBy(d => d.detalhesid).ToList();
                Assert.Equal(new[] { "Produto 100", "Produto 101" }, detalhes.Select(d => d.Produto.nome));
                Assert.Same(pedido, detalhes[0].Pedido);
                // Produto 101 has only detalhe 101, and the context hands back the instance it
                // already tracks rather than a new one.
                Assert.Same(detalhes[1], Assert.Single(detalhes[1].Produto.Detalhes));
            }
            using (var contexto = new TorbeBexEntities())
            {
                // With lazy loading off, references stay null and collections unloaded until Load
                // is called on them.
                contexto.ContextOptions.LazyLoadingEnabled = false;
                var detalhe = contexto.Detalhes.First(d => d.detalhesid == 100);
                Assert.Null(detalhe.Pedido);
                Assert.Null(detalhe.Produto);
                detalhe.PedidoReference.Load();
                detalhe.ProdutoReference.Load();
                Assert.Equal("Produto 100", detalhe.Produto.nome);
                var pedido = detalhe.Pedido;
                // Loading the pedido through the detalhe does not bring its cliente along, so
                // Clientes stays null until its own Load.
                Assert.Null(pedido.Clientes);
                pedido.ClientesReference.Load();
                Assert.Equal("Ana", pedido.Clientes.nome);
                Assert.False(pedido.Detalhes.IsLoaded);
                pedido.Detalhes.Load();
                // Load on the collection yields both detalhes, including detalhe 100, which the
                // context already tracks.
                Assert.Equal(2, pedido.Detalhes.Count);
            }
        }

        [Fact]
        public void SerializaClienteComPedidos()
        {
            Gravar();
            var serializador = new DataContractSerializer(typeof(Cliente));
            var fluxo = new MemoryStream();
            using (var contexto = new TorbeBexEntities())
            {
                // The cliente is written while its context is open with lazy loading on, and the
                // assertions below expect its pedido, detalhes and their produtos in the stream.
                serializador.WriteObject(fluxo, contexto.Clientes.First(c => c.clienteid == 100));
            }
            fluxo.Position = 0;
            var cliente = (Cliente)serializador.ReadObject(fluxo);
            Assert.Equal("Ana", cliente.nome);
            var pedido = Assert.Single(cliente.Pedidos);
            // The test requires the pedido's Clientes to be the very cliente read back, so the
            // serializer must keep object references across the graph.
            Assert.Same(cliente, pedido.Clientes);
            Assert.Equal(new[] { 100, 101 }, pedido.Detalhes.Select(d => d.Produto.produtoid).OrderBy(id => id));
        }

        [Fact]
        public void DetalheDeProdutoInexistenteERecusadoENadaEGravado()
        {
            using (var contexto = new TorbeBexEntities())
            {
                contexto.AddToClientes(Cliente.CreateCliente(100));
                contexto.AddToPedidos(Pedido.CreatePedido(100, 100));
                // No produto 999 exists, so this detalhe breaks FK_Detalhes_Produtos, and the
                // second context then checks that the cliente and pedido from the same SaveChanges
                // were not kept.
                contexto.AddToDetalhes(Detalhe.CreateDetalhe(100, 100, 999));
                var erro = Assert.Throws<UpdateException>(() => contexto.SaveChanges());
                // The database's message reaches the test as the InnerException of the
                // UpdateException.
                Assert.Contains("FK_Detalhes_Produtos", erro.InnerException.Message);
            }
            using (var contexto = new TorbeBexEntities())
            {
                Assert.Equal(0, contexto.Clientes.Count(c => c.clienteid == 100));
                Assert.Equal(0, contexto.Pedidos.Count(p => p.pedidoid == 100));
            }
        }
    }
}
