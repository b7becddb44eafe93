// Stand-in for the company's web service (ServiceMobile), which can't be had here. It hosts the
// project's own contract Business.ServiceMobile.ServiceMobileSoap over BasicHttpBinding at the
// address its config names on 127.0.0.1, and serves the catalogue of its own data file, dados.json.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using Business.ServiceMobile;
using Newtonsoft.Json;

namespace ServiceMobileServer
{
    /// <summary>
    /// The data file: the catalogue, and the tables of each company by its CNPJ.
    /// </summary>
    public class Dados
    {
        public WebServiceMobileWrapper catalogo { get; set; }
        public List<Empresa> empresas { get; set; }
    }

    public class Empresa
    {
        public string cnpj { get; set; }
        public WebServiceMobileWrapper tabelas { get; set; }
    }

    public class ServicoMobile : ServiceMobileSoap
    {
        public static string ArquivoDados;

        #region Métodos

        /// <summary>
        /// The catalogue rows changed since dataAtualizacao (every row on an initial load), with
        /// the tables of the company whose CNPJ is sent.
        /// </summary>
        public WebServiceMobileWrapper ObterTodos(string cnpj, DateTime dataAtualizacao, bool contemCargaInicial, DateTime? dataCargaInicial)
        {
            Dados dados = JsonConvert.DeserializeObject<Dados>(File.ReadAllText(ArquivoDados), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            Empresa empresa = dados.empresas.FirstOrDefault(x => x.cnpj == cnpj);
            WebServiceMobileWrapper retorno = new WebServiceMobileWrapper();

            foreach (PropertyInfo tabela in typeof(WebServiceMobileWrapper).GetProperties().Where(x => x.PropertyType.IsArray))
            {
                Type tipo = tabela.PropertyType.GetElementType();
                IEnumerable<object> linhas = ((Array)tabela.GetValue(dados.catalogo) ?? new object[0]).Cast<object>()
                    .Where(linha => contemCargaInicial || Alterada(linha, dataAtualizacao));
                if (empresa != null)
                {
                    linhas = linhas.Concat(((Array)tabela.GetValue(empresa.tabelas) ?? new object[0]).Cast<object>());
                }

                List<object> lista = linhas.ToList();
                Array valor = Array.CreateInstance(tipo, lista.Count);
                for (int i = 0; i < lista.Count; i++)
                {
                    valor.SetValue(lista[i], i);
                }
                tabela.SetValue(retorno, valor);
            }

            return retorno;
        }

        /// <summary>
        /// A row without DATAATUALIZACAO goes with every answer.
        /// </summary>
        private static bool Alterada(object linha, DateTime dataAtualizacao)
        {
            PropertyInfo data = linha.GetType().GetProperty("DATAATUALIZACAO");
            if (data == null)
            {
                return true;
            }
            return Convert.ToDateTime(data.GetValue(linha), System.Globalization.CultureInfo.InvariantCulture) > dataAtualizacao;
        }

        #endregion
    }

    public static class Program
    {
        /// <summary>
        /// Opens the service at the address; a plain GET of it answers 200 with the service page.
        /// </summary>
        public static ServiceHost Iniciar(string endereco, string arquivoDados)
        {
            ServicoMobile.ArquivoDados = arquivoDados;
            ServiceHost host = new ServiceHost(typeof(ServicoMobile), new Uri(endereco));
            host.AddServiceEndpoint(typeof(ServiceMobileSoap), new BasicHttpBinding(), "");
            // Mono's Open leaves an ambient transaction on the thread that calls it, which would
            // take in every later SQLite connection of that thread: it opens on a thread of its own.
            Thread abertura = new Thread(() => host.Open());
            abertura.Start();
            abertura.Join();
            return host;
        }

        public static void Main(string[] args)
        {
            string endereco = ConfigurationManager.AppSettings["endereco"];
            string arquivoDados = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["dados"]);
            Iniciar(endereco, arquivoDados);
            Console.WriteLine("ServiceMobile em " + endereco);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
