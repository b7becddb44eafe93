/*
 * Loads the shared catalog script into each temporary database, then checks the formula lists and
 * filters and the weighing arithmetic of FormulaBLL. Pesar prepares a FormulaBLL in the order the
 * weighing page uses. The weighing tests compare scaled quantities, per-gram costs, prices and
 * totals with figures worked out from the catalog. They also check how CalcularPesagem corrects
 * the other bases when one is overweighed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Business.BLL;
using Model.Wrappers;
using Xunit;

namespace ZenveVik.Tests
{
    public class FormulasTests
    {
        [Fact]
        public void ListasDeFormulasEFiltros()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);

                var padrao = new ListaFormulaBLL(false).ObterTodos();
                var formula = Assert.Single(padrao);
                Assert.Equal("BRANCO ALPINO", formula.DESCRICAO);
                Assert.Equal("FIAT", formula.MONTADORA);
                Assert.Equal("UNO", formula.MODELO);
                Assert.Equal(2010, formula.ANO);
                // Catalog formulas are not custom. Customer formulas come from
                // ListaFormulaBLL(true) and are custom.
                Assert.False(formula.PERSONALIZADA);

                var cliente = Assert.Single(new ListaFormulaBLL(true).ObterTodos());
                Assert.Equal("AZUL DA LOJA", cliente.DESCRICAO);
                Assert.Equal("VOLKSWAGEN", cliente.MONTADORA);
                Assert.Equal(2, cliente.VERSAO);
                Assert.True(cliente.PERSONALIZADA);

                var montadoras = new MontadoraBLL();
                Assert.Equal(new[] { "FIAT", "VOLKSWAGEN" }, montadoras.ObterTodos().Select(x => x.NOME).OrderBy(x => x));
                // Models are filtered by the maker's id; maker 5 has only UNO.
                var modelo = Assert.Single(montadoras.ObterModelos(new MontadoraWrapper { IDMONTADORA = 5 }));
                Assert.Equal("UNO", modelo.NOME);
                Assert.Equal(new[] { 2010 }, montadoras.ObterAnosFabricacao(modelo).Select(x => x.ANO));
                Assert.Equal("ORIGINAL", Assert.Single(new TipoFormulaBLL().ObterTodos()).DESCRICAO);
            }
        }

        /// <summary>As PesarFormula does: the formula, the can, the typed volume, then its bases.</summary>
        private static FormulaBLL Pesar(bool semResinaEDiluente = true, double volume = 4)
        {
            // ObterBasesFormulas runs last because it scales the bases by the formula, can and
            // volume set before it. The volume is in litres.
            var bll = new FormulaBLL(false);
            bll._desconsiderarResina = semResinaEDiluente;
            bll._desconsiderarDiluente = semResinaEDiluente;
            bll._formula = bll.ObterFormula(new FormulaWrapper { IDFORMULA = 1 });
            bll._embalagem = new EmbalagemBLL().ObterTodos().Single(x => x.IDEMBALAGEM == 1);
            bll._volumeEmbalagem = volume;
            bll.ObterBasesFormulas();
            return bll;
        }

        [Fact]
        public void PesagemEscalaPrecificaETotaliza()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);

                FormulaBLL bll = Pesar();

                Assert.Equal("BRANCO ALPINO", bll._formula.DESCRICAO);
                Assert.Equal("UNO", Assert.Single(bll.ObterModelosMontadoras()).MODELO);
                // 4 L = 4000 ml; the bases take 500/1 + 250/1,25 = 700 ml, so each is multiplied by 40/7.
                var bases = bll._listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM).ToList();
                Assert.Equal(new[] { 10, 11 }, bases.Select(x => x.IDBASECOR));
                // 500 × 40/7 = 2857,14… and 250 × 40/7 = 1428,57… are stored rounded to one
                // decimal.
                Assert.Equal(2857.1, bases[0].QUANTIDADEBASECOR);
                Assert.Equal(1428.6, bases[1].QUANTIDADEBASECOR);
                // 400 per 4 L of density 1 is 0,1 a gram; 1000 per 4 L of density 1,25 is 0,2; the
                // 10 % cost event is added to both.
                Assert.Equal(0.1, bases[0].CUSTOGRAMA);
                Assert.Equal(0.2, bases[1].CUSTOGRAMA);
                // PRECO is checked to six places against 20000/7, so it is computed from the
                // unrounded quantity: 2857,1 × 0,11 would give 314,281, not 314,2857.
                Assert.Equal(20000.0 / 7 * 0.1 * 1.1, bases[0].PRECO, 6);
                Assert.Equal(10000.0 / 7 * 0.2 * 1.1, bases[1].PRECO, 6);

                bll.CalcularTotais();
                Assert.Equal(22, bll._TotalEmbalagem, 6);
                // Each base's price is 2000/7 × 1,1, so the bases total 4000/7 × 1,1, about
                // 628,57.
                Assert.Equal(40000.0 / 7 * 0.1 * 1.1, bll._TotalBases, 6);
            }
        }

        [Fact]
        public void PesagemNoVolumeDigitado()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);

                // 1,5 L typed for the 4 L can: 1500 ml over the bases' 700 ml, so 500 g become
                // 1071,4 g and 250 g become 535,7 g.
                var bases = Pesar(volume: 1.5)._listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM).ToList();

                Assert.Equal(1071.4, bases[0].QUANTIDADEBASECOR);
                Assert.Equal(535.7, bases[1].QUANTIDADEBASECOR);
                // The price again uses the unrounded quantity, 500 × 1500/700 ≈ 1071,43 g.
                Assert.Equal(500 * 1500.0 / 700 * 0.1 * 1.1, bases[0].PRECO, 6);
            }
        }

        [Fact]
        public void ResinaEDiluenteSoEntramQuandoConsiderados()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);

                var todas = Pesar(false)._listaBasesFormulas;

                // With resin and thinner considered, bases 12 and 13 join the list in weighing
                // order.
                Assert.Equal(new[] { 10, 11, 12, 13 }, todas.OrderBy(x => x.ORDEMPESAGEM).Select(x => x.IDBASECOR));
                // 900 ml of bases now fill the 4000 ml can.
                Assert.Equal(Math.Round(500 * 4000.0 / 900, 1), todas.Single(x => x.IDBASECOR == 10).QUANTIDADEBASECOR);
            }
        }

        [Fact]
        public void PesagemAcimaDoAlvoCorrigeAsOutrasBases()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar(Catalogo.Sql);
                FormulaBLL bll = Pesar();
                var primeira = bll._listaBasesFormulas.Single(x => x.IDBASECOR == 10);
                var segunda = bll._listaBasesFormulas.Single(x => x.IDBASECOR == 11);

                // Base 10 is weighed at 3000 g instead of its 2857,1 g target.
                bll.CalcularPesagem(primeira, 3000);

                // The overweighed base takes the weighed amount and has nothing left to weigh.
                Assert.Equal(3000, primeira.QUANTIDADEBASECOR, 6);
                Assert.Equal(0, primeira.FALTAPESAR);
                // The other base grows by the ratio to the rounded target, 3000/2857,1, so 1428,6
                // becomes about 1500,05 g. Using the unrounded target would give 1500,03 and fail
                // at two places.
                Assert.Equal(1428.6 * 3000 / 2857.1, segunda.QUANTIDADEBASECOR, 2);
                // None of this base has been weighed yet, so all of it is still to weigh.
                Assert.Equal(segunda.QUANTIDADEBASECOR, segunda.FALTAPESAR, 2);
            }
        }
    }
}
