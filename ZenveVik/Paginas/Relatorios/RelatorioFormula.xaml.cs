/*
 * Shows a formula report. CarregarDados stores one header record and a list of bases in fields.
 * When the viewer's Load event fires, both are bound as the report's two data sources and the
 * embedded report definition is rendered, so CarregarDados must run before the viewer loads. The
 * close button hands the page to the main window's page manager.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Reporting.WinForms;
using Model.Wrappers;
using ZenveVik.SystemZenveVik;

namespace ZenveVik.Paginas.Relatorios
{

    public partial class RelatorioFormula : Page, IPage
    {
        private RelatorioDadosFormulasWrapper _dados;
        private List<BasesFormulasWrapper> _dadosFormulas;

        public RelatorioFormula()
        {
            InitializeComponent();
            // NaN width and height let the container size the page instead of fixing its
            // dimensions.
            Width = Double.NaN;
            Height = Double.NaN;
        }

        #region Interface
        public bool PageOnClosing()
        {
            // Always returns true, so closing the page is never blocked.
            return true;
        }
        #endregion

        #region Funções
        private void ReportViewer_Load(object sender, EventArgs e)
        {
            // The dsFormulas dataset needs an enumerable, so the single record is wrapped in a
            // one-element list.
            List<RelatorioDadosFormulasWrapper> lista = new List<RelatorioDadosFormulasWrapper>();
            lista.Add(_dados);            
            ReportDataSource reportDataSourceDados = new ReportDataSource("dsFormulas", lista);
            ReportDataSource reportDataSourceFormulas = new ReportDataSource("dsListaBases", _dadosFormulas);
            this.ReportViewer.LocalReport.DataSources.Add(reportDataSourceDados);
            this.ReportViewer.LocalReport.DataSources.Add(reportDataSourceFormulas);
            this.ReportViewer.LocalReport.ReportEmbeddedResource = "ZenveVik.Relatorios.rptDadosFormulas.rdlc";
            this.ReportViewer.RefreshReport();
        }

        public void CarregarDados(RelatorioDadosFormulasWrapper dados, List<BasesFormulasWrapper> dadosFormulas)
        {
            _dados = dados;
            _dadosFormulas = dadosFormulas;
        }
        #endregion

        #region Cliques e Eventos
        private void cmdFechar_Click(object sender, RoutedEventArgs e)
        {
            ((MainZenveVik)(Application.Current.MainWindow))._mPages.FecharPagina(this);
        }
        #endregion
    }
}
