using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using DataContext;
using Model.Wrappers;
using Persistence;
using Persistence.DAO;
using Xunit;

namespace ZenveVik.Tests
{
    public class DadosTests
    {
        [Fact]
        public void InsertEAddOrUpdateAtualizamALinhaPelaChave()
        {
            using (var banco = new BancoTeste())
            {
                var ano = new ModelosAnoFabricacaoWrapper { IDMODELOANOFABRICACAO = 7, IDMODELOMONTADORA = 3, ANO = 2019, IDSTATUS = 1 };
                foreach (int valor in new[] { 2019, 2021 })
                {
                    // The importer's upsert: AddOrUpdate, and Insert only when no row matched.
                    ano.ANO = valor;
                    var sql = new SQLiteDatabase("MODELOSANOSFABRICACAO");
                    if (sql.AddOrUpdate(ano) < 1)
                        sql.Insert(ano, false, false);
                    sql.Flush();
                }

                Assert.Equal("1", banco.Valor("SELECT COUNT(*) FROM MODELOSANOSFABRICACAO"));
                Assert.Equal("2021", banco.Valor("SELECT ANO FROM MODELOSANOSFABRICACAO WHERE IDMODELOANOFABRICACAO = 7"));
            }
        }

        [Fact]
        public void InsertUpdateDeleteComDicionario()
        {
            using (var banco = new BancoTeste())
            {
                var sql = new SQLiteDatabase(false);
                sql.Insert("CONFIGURACOES", new Dictionary<string, string> { { "CHAVE", "Texto" }, { "VALOR", "O'Neil" } });
                Assert.Equal("O'Neil", banco.Valor("SELECT VALOR FROM CONFIGURACOES WHERE CHAVE = 'Texto'"));

                Assert.True(sql.Update("CONFIGURACOES", new Dictionary<string, string> { { "VALOR", "novo" } }, "CHAVE = 'Texto'"));
                Assert.Equal("novo", banco.Valor("SELECT VALOR FROM CONFIGURACOES WHERE CHAVE = 'Texto'"));

                sql.Delete("CONFIGURACOES", "CHAVE = 'Texto'");
                Assert.Equal("0", banco.Valor("SELECT COUNT(*) FROM CONFIGURACOES WHERE CHAVE = 'Texto'"));
            }
        }

        [Fact]
        public void ArquivoCifradoSoAbreComASenha()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO CONFIGURACOES (CHAVE, VALOR) VALUES ('A', 'B')");
                Assert.Equal("B", new CONFIGURACOES().ObterValorChave("A"));

                Assert.ThrowsAny<Exception>(() => new SQLiteDatabase(true).GetDataTable("SELECT * FROM CONFIGURACOES"));
                Assert.DoesNotContain("SQLite format 3", File.ReadAllText(BancoTeste.Arquivo));
            }
        }

        [Fact]
        public void BackUpGravaCopiaCompactadaComAsLinhas()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO CONFIGURACOES (CHAVE, VALOR) VALUES ('Backup', 'sim')");
                string pasta = Path.Combine(banco.Pasta, "copias");
                Directory.CreateDirectory(pasta);

                new SISTEMA().BackUpDataBase(pasta);

                // The code joins folder and name with a backslash, which is part of the name here.
                string copia = Directory.GetFiles(banco.Pasta).Single(x => x.EndsWith(".zenvevik") && !x.EndsWith("._zenvevik"));
                Assert.StartsWith(pasta + @"\", copia);
                string descompactado = Path.Combine(banco.Pasta, "descompactado.db");
                using (var origem = new GZipStream(File.OpenRead(copia), CompressionMode.Decompress))
                using (var destino = File.Create(descompactado))
                    origem.CopyTo(destino);

                var opcoes = new Dictionary<string, string> { { "Data Source", descompactado }, { "Password", "YOUR_DB_PASSWORD" } };
                Assert.Equal("sim", new SQLiteDatabase(opcoes).ExecuteScalar("SELECT VALOR FROM CONFIGURACOES WHERE CHAVE = 'Backup'"));
            }
        }

        [Fact]
        public void AutoMapperLeDoubleComVirgulaENulo()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO CONVERSAOUNIDADEMEDIDA VALUES (1, 62, NULL, '2,50')");

                var conversao = new CONVERSAOUNIDADEMEDIDA().ObterTodos().Single();

                Assert.Equal(2.5, conversao.FATOR);
                Assert.Null(conversao.TIPOFATOR);
            }
        }
    }
}
