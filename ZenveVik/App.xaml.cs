/*
 * Holds application-wide members (system object, log, child controls and company data). Startup
 * only creates the log, so the other members stay null unless assigned.
 */
using System.Windows;
using ZenveVik.SystemZenveVik;

namespace ZenveVik
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public SystemZenveVik.SystemZenveVik _SysZenveVik { get; set; }

        public ZenveVikLog _Log { get; set; }

        public ChildControls _controls { get; set; }

        public Model.Wrappers.EmpresaWrapper _DadosEmpresa;

        protected override void OnStartup(StartupEventArgs e)
        {
            _Log = new ZenveVikLog();
        }
    }
}
