/*
 * Exercises the SQLiteDatabase data layer directly on each test's temporary database. It covers
 * per-object AddOrUpdate, Insert, Update and Delete followed by Flush, the dictionary helpers, the
 * parameter text built for a null property, file encryption, the compressed backup and the DAO
 * mapping of decimal-comma text. Results are read back through BancoTeste.Valor on a connection of
 * its own, so they check what reached the database file rather than what one instance holds.
 */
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
                // The same key 7 is written twice, first with 2019 and then with 2021, each time
                // through a new instance.
                foreach (int valor in new[] { 2019, 2021 })
                {
                    // AddOrUpdate, and Insert only when no row matched.
                    ano.ANO = valor;
                    var sql = new SQLiteDatabase("MODELOSANOSFABRICACAO");
                    // A result below 1 means no row was affected. The pair of calls must never
                    // write key 7 twice: after both passes one row with 2021 remains.
                    if (sql.AddOrUpdate(ano) < 1)
                        sql.Insert(ano, false, false);
                    // Flush is called before the table is read back on another connection.
                    sql.Flush();
                }

                Assert.Equal("1", banco.Valor("SELECT COUNT(*) FROM MODELOSANOSFABRICACAO"));
                Assert.Equal("2021", banco.Valor("SELECT ANO FROM MODELOSANOSFABRICACAO WHERE IDMODELOANOFABRICACAO = 7"));

                // AddOrUpdate alone adds a key that is not in the table yet.
                var novo = new SQLiteDatabase("MODELOSANOSFABRICACAO");
                // One affected row is returned for key 8, which was absent.
                Assert.Equal(1, novo.AddOrUpdate(new ModelosAnoFabricacaoWrapper { IDMODELOANOFABRICACAO = 8, IDMODELOMONTADORA = 3, ANO = 2020, IDSTATUS = 1 }));
                novo.Flush();
                Assert.Equal("2020", banco.Valor("SELECT ANO FROM MODELOSANOSFABRICACAO WHERE IDMODELOANOFABRICACAO = 8"));
            }
        }

        [Fact]
        public void UpdateEDeletePeloObjeto()
        {
            using (var banco = new BancoTeste())
            {
                // A positional insert: the values follow the table's column order.
                banco.Executar("INSERT INTO MODELOSANOSFABRICACAO VALUES (7, 3, 2019, 1)");
                var ano = new ModelosAnoFabricacaoWrapper { IDMODELOANOFABRICACAO = 7, IDMODELOMONTADORA = 3, ANO = 2021, IDSTATUS = 1 };

                // Without the bulk transaction the connection the constructor closed is opened again.
                var sql = new SQLiteDatabase("MODELOSANOSFABRICACAO") { AllowBulkInsert = false };
                // Update finds the row by key 7 and changes ANO to 2021, affecting one row.
                Assert.Equal(1, sql.Update(ano));
                sql.Flush();
                Assert.Equal("2021", banco.Valor("SELECT ANO FROM MODELOSANOSFABRICACAO"));

                // A new instance builds the key parameters for Delete itself.
                var exclusao = new SQLiteDatabase("MODELOSANOSFABRICACAO");
                Assert.Equal(1, exclusao.Delete(ano));
                exclusao.Flush();
                Assert.Equal("0", banco.Valor("SELECT COUNT(*) FROM MODELOSANOSFABRICACAO"));
            }
        }

        [Fact]
        public void UpdatePrepareComDataAtualizacaoNula()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO FORMULAS (IDFORMULA, CODIGOFORMULA, DATAATUALIZACAO) VALUES (1, 1, '2026-01-05 08:00:00')");
                var formula = new Business.ServiceMobile.FormulaWebServiceWrapper { CODIGOFORMULA = 1 };
                var sql = new SQLiteDatabase("FORMULAS");
                // PrepareObj is called before UpdatePrepare. The wrapper's DATAATUALIZACAO is left
                // null.
                sql.PrepareObj(formula);

                // UpdatePrepare returns the statement with its parameters written into the text,
                // which BancoTeste then runs.
                banco.Executar(sql.UpdatePrepare(formula, "UPDATE [FORMULAS] SET [DATAATUALIZACAO] = :DATAATUALIZACAO WHERE [CODIGOFORMULA] = :CODIGOFORMULA"));

                // The date stored above now reads as empty, so the null property was written into
                // the statement rather than left out of it.
                Assert.Equal("", banco.Valor("SELECT DATAATUALIZACAO FROM FORMULAS"));
            }
        }

        [Fact]
        public void InsertUpdateDeleteComDicionario()
        {
            using (var banco = new BancoTeste())
            {
                var sql = new SQLiteDatabase(false);
                // The value contains an apostrophe and must be read back unchanged.
                sql.Insert("CONFIGURACOES", new Dictionary<string, string> { { "CHAVE", "Texto" }, { "VALOR", "O'Neil" } });
                Assert.Equal("O'Neil", banco.Valor("SELECT VALOR FROM CONFIGURACOES WHERE CHAVE = 'Texto'"));

                // Update takes the new values and a raw WHERE clause, and returns true on success.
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
                // The DAO reads through the program's password connection.
                Assert.Equal("B", new CONFIGURACOES().ObterValorChave("A"));

                // SQLiteDatabase(true), which created the schema before SetPassword ran, opens
                // without the password and fails on the encrypted file.
                Assert.ThrowsAny<Exception>(() => new SQLiteDatabase(true).GetDataTable("SELECT * FROM CONFIGURACOES"));
                // "SQLite format 3" is the header text a plain SQLite file begins with; its
                // absence shows the file is encrypted.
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

                // BackUpDataBase writes a gzip copy, named from the folder it is given.
                new SISTEMA().BackUpDataBase(pasta);

                // The code joins folder and name with a backslash, which is part of the name here.
                string copia = Directory.GetFiles(banco.Pasta).Single(x => x.EndsWith(".zenvevik") && !x.EndsWith("._zenvevik"));
                Assert.StartsWith(pasta + @"\", copia);
                string descompactado = Path.Combine(banco.Pasta, "descompactado.db");
                // The copy is a gzip stream of the database file. It is expanded into the test
                // folder before opening.
                using (var origem = new GZipStream(File.OpenRead(copia), CompressionMode.Decompress))
                using (var destino = File.Create(descompactado))
                    origem.CopyTo(destino);

                // The expanded copy is opened through an options dictionary that names the file
                // and a password, so the copy is still the encrypted database.
                var opcoes = new Dictionary<string, string> { { "Data Source", descompactado }, { "Password", "YOUR_DB_PASSWORD" } };
                Assert.Equal("sim", new SQLiteDatabase(opcoes).ExecuteScalar("SELECT VALOR FROM CONFIGURACOES WHERE CHAVE = 'Backup'"));
            }
        }

        [Fact]
        public void AutoMapperLeDoubleComVirgulaENulo()
        {
            using (var banco = new BancoTeste())
            {
                // TIPOFATOR is NULL, and FATOR is the text '2,50'.
                banco.Executar("INSERT INTO CONVERSAOUNIDADEMEDIDA VALUES (1, 62, NULL, '2,50')");

                var conversao = new CONVERSAOUNIDADEMEDIDA().ObterTodos().Single();

                // The comma decimal maps to 2.5, and the NULL maps to a null property.
                Assert.Equal(2.5, conversao.FATOR);
                Assert.Null(conversao.TIPOFATOR);
            }
        }
    }
}
