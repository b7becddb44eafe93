/*
 * Tests the price-related business classes against a test database. Each test opens a BancoTeste
 * in a using block, loads Catalogo.Sql where it needs catalog rows, then calls a BLL's read, save
 * or delete methods. Every change is checked through a new ObterDados or ObterTodos call, not
 * through the object passed in, so the asserts show what was stored. The formula test sets
 * FormulaBLL's fields (formula, package, volume) before it calls ObterBasesFormulas and then
 * CalcularTotais.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Business.BLL;
using Exceptions;
using Model.Wrappers;
using Xunit;

namespace ZenveVik.Tests
{
    public class PrecosTests
    {
        [Fact]
        public void PrecoDaBaseSalvoEReajustado()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);
                var bll = new PrecoBaseFormulaBLL();

                var dados = bll.ObterDados(new PrecoBaseFormulaWrapper { IDLINHATINTA = 1 });
                Assert.Equal(new[] { "B10", "B11" }, dados.Select(x => x.CODIGOINTERNO));
                var branco = dados[0];
                Assert.Equal(400, branco.PRECO);
                Assert.Equal("GALAO 4 L", branco.EMBALAGEM);
                Assert.Equal(2, branco.EMBALAGENS.Count);

                // As Reajuste does: 12,5 % more on the price, then Salvar.
                branco.PRECO = branco.PRECO + branco.PRECO * 12.5 / 100;
                // 400 + 400 × 12,5 / 100 = 400 + 50 = 450, the value the next read must return.
                bll.Salvar(branco);

                Assert.Equal(450, bll.ObterDados(new PrecoBaseFormulaWrapper { IDLINHATINTA = 1 }).Single(x => x.IDBASECOR == 10).PRECO);
                // Without a line filter the query returns 4 rows, so 2 rows belong to other lines
                // and the filter is what limited the first read.
                Assert.Equal(4, bll.ObterDados(new PrecoBaseFormulaWrapper()).Count);
            }
        }

        [Fact]
        public void PrecoDaEmbalagemSalvo()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);
                var bll = new EmbalagemBLL();

                var lata = bll.ObterTodos().Single(x => x.IDEMBALAGEM == 2);
                Assert.Equal(8.5, lata.PRECOUNITARIO);
                lata.PRECOUNITARIO = 9.75;
                bll.Salvar(lata);

                Assert.Equal(9.75, bll.ObterTodos().Single(x => x.IDEMBALAGEM == 2).PRECOUNITARIO);
                // Package 1 keeps its price of 20, so Salvar changed only the row it was given.
                Assert.Equal(20, bll.ObterTodos().Single(x => x.IDEMBALAGEM == 1).PRECOUNITARIO);
            }
        }

        [Fact]
        public void EventosDeCustoIncluidosAlteradosEExcluidos()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);
                // The line's name in a second language gives no second row.
                banco.Executar("INSERT INTO LINHASTINTASIDIOMAS VALUES (1, 2, 'POLYURETHANE', NULL, NULL)");
                var bll = new EventoCustoBLL();

                bll.Salvar(new EventoCustoWrapper { DESCRICAO = "PROMOCAO", IDLINHATINTA = 1, PRIORIDADE = 2, PERCENTUAL = 2.5, OPERACAO = "Desconto", EMBALAGEM = false });
                var promocao = bll.ObterDados().Single(x => x.DESCRICAO == "PROMOCAO");
                // Even with the second-language row, the line name comes back once, as
                // POLIURETANO.
                Assert.Equal("POLIURETANO", promocao.LINHATINTA);
                Assert.Equal(2.5, promocao.PERCENTUAL);
                // Catalog event 1 has no line and is listed as TODAS.
                Assert.Equal("TODAS", bll.ObterDados().Single(x => x.IDEVENTOCUSTO == 1).LINHATINTA);

                promocao.PERCENTUAL = 5;
                bll.Salvar(promocao);
                Assert.Equal(5, bll.ObterDados().Single(x => x.IDEVENTOCUSTO == promocao.IDEVENTOCUSTO).PERCENTUAL);

                // A new event may not take a priority already used; the refusal is logged to the
                // console before it is thrown.
                var console = Console.Out;
                var log = new StringWriter();
                // Output goes to a StringWriter so the message can be read. The finally block
                // restores the original writer even when an assert fails; otherwise later output
                // would stay in the StringWriter.
                Console.SetOut(log);
                try
                {
                    // PROMOCAO already holds priority 2, so this save must be refused.
                    Assert.Throws<CustomExceptionHandler>(() => bll.Salvar(new EventoCustoWrapper { DESCRICAO = "OUTRO", PRIORIDADE = 2, OPERACAO = "Desconto" }));
                    Assert.Contains("Já existe um evento de custo com a prioridade 2.", log.ToString());
                }
                finally
                {
                    Console.SetOut(console);
                }

                bll.Excluir(promocao);
                // After the delete only catalog event 1 remains.
                Assert.Equal(new[] { 1 }, bll.ObterDados().Select(x => x.IDEVENTOCUSTO));
            }
        }

        [Fact]
        public void EventoDeCustoMudaOPrecoDaFormula()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);
                // Single requires the catalog to hold exactly one cost event. Raising it to 20 %
                // gives the 1.2 factor in the expected values below.
                var evento = new EventoCustoBLL().ObterDados().Single();
                evento.PERCENTUAL = 20;
                new EventoCustoBLL().Salvar(evento);

                // Resin and diluent are left out of this first total, and the event has no line
                // here, so it raises every base.
                var bll = new FormulaBLL(false) { _desconsiderarResina = true, _desconsiderarDiluente = true };
                bll._formula = bll.ObterFormula(new FormulaWrapper { IDFORMULA = 1 });
                bll._embalagem = new EmbalagemBLL().ObterTodos().Single(x => x.IDEMBALAGEM == 1);
                bll._volumeEmbalagem = 4;
                bll.ObterBasesFormulas();
                bll.CalcularTotais();

                Assert.Equal(40000.0 / 7 * 0.1 * 1.2, bll._TotalBases, 6);
                // 24 is package 1's unit price of 20 times 1.2.
                Assert.Equal(24, bll._TotalEmbalagem, 6);

                // Tied to line 1 the event changes only the bases of that line, each by its own
                // value: with resin and diluent (line 2) 900 ml of bases fill the 4 L.
                evento.IDLINHATINTA = 1;
                new EventoCustoBLL().Salvar(evento);
                // A new FormulaBLL without the two flags counts resin and diluent again.
                bll = new FormulaBLL(false);
                bll._formula = bll.ObterFormula(new FormulaWrapper { IDFORMULA = 1 });
                bll._embalagem = new EmbalagemBLL().ObterTodos().Single(x => x.IDEMBALAGEM == 1);
                bll._volumeEmbalagem = 4;
                bll.ObterBasesFormulas();
                // Sorting by ORDEMPESAGEM fixes which base sits at each index.
                var bases = bll._listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM).ToList();
                Assert.Equal(500 * 4000.0 / 900 * 0.1 * 1.2, bases[0].PRECO, 6);
                Assert.Equal(250 * 4000.0 / 900 * 0.2 * 1.2, bases[1].PRECO, 6);
                Assert.Equal(100 * 4000.0 / 900 * 0.1, bases[2].PRECO, 6);
            }
        }

        [Fact]
        public void ModelosDeEtiquetaIncluidosAlteradosEExcluidos()
        {
            using (var banco = new BancoTeste())
            {
                // No catalog is loaded, so the label table starts empty. Assert.Single then proves
                // that the save added exactly one row.
                var bll = new EtiquetaBLL();
                bll.Salvar(new EtiquetaWrapper { DESCRICAO = "PIMACO", ALTURA = 2.5f, LARGURA = 6.6f, COLUNAS = 3, LINHAS = 10, DISTANCIAHORIZONTAL = 0.3f, DISTANCIAVERTICAL = 0, MARGEMDOCSUPERIOR = 1, MARGEMDOCESQUERDA = 2 });
                var etiqueta = Assert.Single(bll.ObterTodos());
                Assert.Equal(2.5f, etiqueta.ALTURA);
                Assert.Equal(3, etiqueta.COLUNAS);
                Assert.Equal(2, etiqueta.MARGEMDOCESQUERDA);

                etiqueta.LARGURA = 7.2f;
                bll.Salvar(etiqueta);
                // Saving an existing label updates it: there is still one row, now 7.2 wide.
                Assert.Equal(7.2f, Assert.Single(bll.ObterTodos()).LARGURA);

                bll.Excluir(etiqueta);
                Assert.Empty(bll.ObterTodos());
            }
        }
    }
}
