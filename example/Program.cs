/*
 * Runs the TorbeBexEntities model once against its database, with each step in its own context.
 * The first context stores cliente 1, produto 1, pedido 1 and detalhes 1 and 2. The second reads
 * each back with LINQ queries by key. The third walks from the cliente through its pedidos,
 * detalhes and produtos by navigation properties, loaded on demand. The fourth deletes all of
 * them, so the program can run again with the same keys.
 */
using System;
using System.Linq;
using Persistencia;

namespace Exemplo
{
    class Program
    {
        static void Main()
        {
            using (var contexto = new TorbeBexEntities())
            {
                var cliente = Cliente.CreateCliente(1);
                cliente.nome = "Maria Souza";
                cliente.cidade = "Recife";
                var produto = Produto.CreateProduto(1);
                produto.nome = "Caneta";
                produto.preco = 2.50m;
                // Each object gets its key up front, and the pedido and both detalhes name cliente
                // 1 and produto 1 by the keys read from the objects just built.
                var pedido = Pedido.CreatePedido(1, cliente.clienteid);
                pedido.datapedido = DateTime.Today;
                contexto.AddToClientes(cliente);
                contexto.AddToProdutos(produto);
                contexto.AddToPedidos(pedido);
                contexto.AddToDetalhes(Detalhe.CreateDetalhe(1, pedido.pedidoid, produto.produtoid));
                contexto.AddToDetalhes(Detalhe.CreateDetalhe(2, pedido.pedidoid, produto.produtoid));
                // Nothing reaches the database until this call, which writes all five added
                // objects.
                contexto.SaveChanges();
            }
            using (var contexto = new TorbeBexEntities())
            {
                foreach (var cliente in contexto.Clientes.Where(c => c.clienteid == 1))
                    Console.WriteLine("cliente {0}: {1}, {2}", cliente.clienteid, cliente.nome, cliente.cidade);
                foreach (var produto in contexto.Produtos.OrderBy(p => p.produtoid))
                    Console.WriteLine("produto {0}: {1}, {2}", produto.produtoid, produto.nome, produto.preco);
                foreach (var pedido in contexto.Pedidos.Where(p => p.clienteid == 1))
                    Console.WriteLine("pedido {0} do cliente {1} em {2:d}", pedido.pedidoid, pedido.clienteid, pedido.datapedido);
                foreach (var detalhe in contexto.Detalhes.Where(d => d.pedidoid == 1))
                    Console.WriteLine("detalhe {0}: pedido {1}, produto {2}", detalhe.detalhesid, detalhe.pedidoid, detalhe.produtoid);
            }
            // A fresh context reads the relations through the navigation properties (lazy loading).
            using (var contexto = new TorbeBexEntities())
            {
                var cliente = contexto.Clientes.First(c => c.clienteid == 1);
                foreach (var pedido in cliente.Pedidos)
                {
                    Console.WriteLine("{0} fez o pedido {1}:", pedido.Clientes.nome, pedido.pedidoid);
                    foreach (var detalhe in pedido.Detalhes)
                        Console.WriteLine("  detalhe {0}: {1} a {2}", detalhe.detalhesid, detalhe.Produto.nome, detalhe.Produto.preco);
                }
            }
            // Removes what it stored, so that it can run again.
            using (var contexto = new TorbeBexEntities())
            {
                // ToList finishes the query before any DeleteObject runs, and the detalhes are
                // marked ahead of the pedido and produto they refer to.
                foreach (var detalhe in contexto.Detalhes.Where(d => d.pedidoid == 1).ToList())
                    contexto.DeleteObject(detalhe);
                contexto.DeleteObject(contexto.Pedidos.First(p => p.pedidoid == 1));
                contexto.DeleteObject(contexto.Produtos.First(p => p.produtoid == 1));
                contexto.DeleteObject(contexto.Clientes.First(c => c.clienteid == 1));
                contexto.SaveChanges();
                // The count runs after SaveChanges, so it reports the clientes still stored; with
                // no others in the table it prints 0.
                Console.WriteLine("removidos: {0} clientes restam", contexto.Clientes.Count());
            }
        }
    }
}
