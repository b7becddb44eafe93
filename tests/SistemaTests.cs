/*
 * Tests system start, company data, key/value configuration, the formula summary and backup
 * restore, each inside its own BancoTeste. Company data is saved through EmpresaBLL and read back
 * both as an EmpresaWrapper and as ConfiguracoesBLL rows, so the two views must agree.
 * Configuration row counts show that a refused save adds nothing and that saving a key again
 * updates it. The backup test makes a copy, changes data, restores the copy, then checks that a
 * file which is not a backup leaves the data unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Business.BLL;
using DataContext;
using Exceptions;
using Model.Wrappers;
using Xunit;

namespace ZenveVik.Tests
{
    public class SistemaTests
    {
        /// <summary>
        /// Builds a valid company whose Email and ConfirmacaoEmail match; the confirmation test
        /// changes one of them to force a refusal.
        /// </summary>
        private static EmpresaWrapper Empresa()
        {
            return new EmpresaWrapper { CNPJ = "12345678000199", RazaoSocial = "TINTAS TESTE", Email = "a@b.com", ConfirmacaoEmail = "a@b.com", Telefone = "1130000000" };
        }

        [Fact]
        public void InicioCifraOBancoEConfereAEmpresa()
        {
            using (var banco = new BancoTeste())
            {
                // A second start finds the file encrypted already and changes nothing.
                new SistemaBLL().SetPassword();

                // Before any Salvar, the company counts as not configured.
                Assert.False(new EmpresaBLL().EmpresaConfigurada());
                new EmpresaBLL().Salvar(Empresa());
                Assert.True(new EmpresaBLL().EmpresaConfigurada());

                Assert.Equal("12345678000199", new EmpresaBLL().ObterDadosEmpresa().CNPJ);
                Assert.ThrowsAny<Exception>(() => new SQLiteDatabase(true).GetDataTable("SELECT * FROM CONFIGURACOES"));
            }
        }

        [Fact]
        public void DadosDaEmpresaSalvosELidos()
        {
            using (var banco = new BancoTeste())
            {
                new EmpresaBLL().Salvar(Empresa());

                EmpresaWrapper lida = new EmpresaBLL().ObterDadosEmpresa();
                Assert.Equal("TINTAS TESTE", lida.RazaoSocial);
                Assert.Equal("a@b.com", lida.Email);
                Assert.Equal("1130000000", lida.Telefone);

                // The same data appear as configuration rows under the keys RazaoSocialCliente and
                // CNPJCliente.
                List<ConfiguracoesWrapper> linhas = new ConfiguracoesBLL().ObterDadosEmpresa();
                Assert.Equal("TINTAS TESTE", linhas.First(x => x.CHAVE == "RazaoSocialCliente").VALOR);
                Assert.Equal("12345678000199", linhas.First(x => x.CHAVE == "CNPJCliente").VALOR);
            }
        }

        [Fact]
        public void ConfirmacaoDiferenteDoEmailNaoGravaNada()
        {
            using (var banco = new BancoTeste())
            {
                EmpresaWrapper empresa = Empresa();
                empresa.ConfirmacaoEmail = "outro@b.com";

                Assert.Throws<CustomExceptionHandler>(() => new EmpresaBLL().Salvar(empresa));
                Assert.False(new EmpresaBLL().EmpresaConfigurada());
                // There are still 8 configuration rows, so the refused save wrote none of the
                // company fields.
                Assert.Equal(8, new ConfiguracoesBLL().ObterDados().Count);
            }
        }

        [Fact]
        public void ConfiguracoesNovasEAlteradas()
        {
            using (var banco = new BancoTeste())
            {
                var bll = new ConfiguracoesBLL();
                bll.Salvar(new List<ConfiguracoesWrapper> { new ConfiguracoesWrapper { CHAVE = "ValidadeMeses", VALOR = "6" }, new ConfiguracoesWrapper { CHAVE = "DataAtualizacao", VALOR = "01/12/2026" } });
                bll.Salvar(new List<ConfiguracoesWrapper> { new ConfiguracoesWrapper { CHAVE = "ValidadeMeses", VALOR = "12" } });

                List<ConfiguracoesWrapper> dados = bll.ObterDados();
                // 9 rows against the 8 counted in the previous test means only one of the two keys
                // was new. The second Salvar updated ValidadeMeses instead of adding a row.
                Assert.Equal(9, dados.Count);
                Assert.Equal("12", dados.Single(x => x.CHAVE == "ValidadeMeses").VALOR);
                Assert.Equal("01/12/2026", bll.ObterValorChave("DataAtualizacao").VALOR);
                // A missing key returns a wrapper with an empty VALOR, not null.
                Assert.Equal(string.Empty, bll.ObterValorChave("NaoExiste").VALOR);
            }
        }

        [Fact]
        public void ResumoPorLinhaMesEAno()
        {
            using (var banco = new BancoTeste())
            {
                // Three formulas are dated in March of the current year, so they count in both the
                // month group and the current-year group.
                string agora = DateTime.Now.Year + "-03-10 10:00:00";
                banco.Executar(@"INSERT INTO LINHASTINTASIDIOMAS (IDLINHATINTA, IDIDIOMA, DESCRICAO) VALUES (1, 1, 'POLIESTER'), (2, 1, 'ACRILICA');
                                 INSERT INTO FORMULAS (IDFORMULA, IDLINHATINTA, LIBERADA, DATAATUALIZACAO) VALUES
                                 (1, 1, 1, '" + agora + "'), (2, 1, 1, '" + agora + "'), (3, 2, 1, '2019-05-01 10:00:00'), (4, 2, 0, '" + agora + "');");

                var resumo = new SistemaBLL().ObterResumo().Select(x => x.DESCRICAO + "=" + x.TOTAL).ToList();

                Assert.Equal(new[] { "TOTAL FÓRMULAS=3", "POR LINHA=", "POLIESTER=2", "ACRILICA=1", "POR MÊS DO ANO CORRENTE=", "Mar=2", "POR ANO=",
                                     DateTime.Now.Year + "=2", "2019=1" }, resumo);
            }
        }

        [Fact]
        public void RestauraOBackUp()
        {
            using (var banco = new BancoTeste())
            {
                new ConfiguracoesBLL().Salvar(new List<ConfiguracoesWrapper> { new ConfiguracoesWrapper { CHAVE = "Antes", VALOR = "1" } });
                string pasta = Path.Combine(banco.Pasta, "copias");
                Directory.CreateDirectory(pasta);
                new SistemaBLL().BackUpDataBase(pasta);
                // The copy is looked up in banco.Pasta, and Single needs it to be the only
                // .zenvevik file there, which is why the invalid file is written only later.
                string copia = Directory.GetFiles(banco.Pasta, "*.zenvevik").Single();

                new ConfiguracoesBLL().Salvar(new List<ConfiguracoesWrapper> { new ConfiguracoesWrapper { CHAVE = "Antes", VALOR = "2" }, new ConfiguracoesWrapper { CHAVE = "Depois", VALOR = "3" } });
                // Restoring brings back Antes = 1 and drops Depois, which was added after the
                // copy.
                new SistemaBLL().RestaurarDataBase(copia);

                List<ConfiguracoesWrapper> dados = new ConfiguracoesBLL().ObterDados();
                Assert.Equal("1", dados.Single(x => x.CHAVE == "Antes").VALOR);
                Assert.DoesNotContain(dados, x => x.CHAVE == "Depois");

                // A file that is no backup leaves the database as it was.
                string invalido = Path.Combine(banco.Pasta, "invalido.zenvevik");
                File.WriteAllText(invalido, "nada");
                Assert.ThrowsAny<Exception>(() => new SistemaBLL().RestaurarDataBase(invalido));
                // The failed restore left Antes at 1.
                Assert.Equal("1", new ConfiguracoesBLL().ObterValorChave("Antes").VALOR);
            }
        }
    }
}
