using System;
using System.IO;
using DataContext;

namespace ZenveVik.Tests
{
    /// <summary>
    /// Each test runs in a fresh temporary folder holding a database made from the schema; the
    /// connection string names the file relative to the working folder.
    /// </summary>
    public class BancoTeste : IDisposable
    {
        public const string Arquivo = @"C:\ZenveVik\dbfile\ZenveVikClient.db";

        private readonly string _pastaAnterior;
        public string Pasta { get; private set; }

        public BancoTeste()
        {
            string esquema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZenveVikClient.sql"));
            _pastaAnterior = Environment.CurrentDirectory;
            Pasta = Path.Combine(Path.GetTempPath(), "zenvevik-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pasta);
            Environment.CurrentDirectory = Pasta;
            new SQLiteDatabase(true).ExecuteNonQuery(esquema);
            // As the program's start does: the file is encrypted before any other connection.
            new Business.BLL.SistemaBLL().SetPassword();
        }

        /// <summary>Runs SQL through the program's own (password) connection.</summary>
        public void Executar(string sql)
        {
            new SQLiteDatabase(false).ExecuteNonQuery(sql);
        }

        public string Valor(string sql)
        {
            return new SQLiteDatabase(false).ExecuteScalar(sql);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _pastaAnterior;
            try { Directory.Delete(Pasta, true); } catch { }
        }
    }
}
