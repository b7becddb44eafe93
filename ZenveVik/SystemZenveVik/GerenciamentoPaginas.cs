/*
 * Tracks opened WPF pages in a list, shows them in _main's fGeral frame and gives each a button in
 * the JanelasAtivas bar held by fJanelas. A page's list index is stored in the Name of its button
 * and of its close-menu item as "_" plus the index, and the click handlers parse it back. Opening
 * builds the button before the page joins the list, so the count at that moment equals the new
 * index. Removing a page clears all buttons and rebuilds the bar, so names and margins follow the
 * shifted indexes. Closing first asks the page through IPage.PageOnClosing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ZenveVik.SystemZenveVik
{
    public class GerenciamentoPaginas
    {
        /// <summary>
        /// Owner of both frames: fGeral shows the pages and fJanelas holds the JanelasAtivas button
        /// bar. It is null when the parameterless constructor is used.
        /// </summary>
        private MainZenveVik _main;
        /// <summary>
        /// List of Objects of the type Page
        /// </summary>
        private List<object> lstPaginas = new List<object>();
        /// <summary>
        /// Top margin of every task button; being negative, it pulls each button 12 units up inside
        /// the bar grid.
        /// </summary>
        private int TopJanela = -12;

        /// <summary>
        /// Leaves _main null, so methods that reach a frame through _main throw
        /// NullReferenceException on this instance.
        /// </summary>
        public GerenciamentoPaginas()
        { }

        /// <summary>
        /// Constructor for the list of Pages
        /// </summary>
        /// <param name="main">MainZenvevik</param>
        public GerenciamentoPaginas(MainZenveVik main)
        {
            _main = main;
        }

        /// <summary>
        /// Load a Page if the parameter block is true
        /// because we gonna get one instance of the class if exists
        /// otherwise we can have one page with differente instances
        /// </summary>
        /// <param name="Pagina">object of the type Page</param>
        /// <param name="block">Block multiple Instances</param>
        /// <returns>true = Loaded; false = don?t loaded</returns>
        public bool CarregarNovaPagina(object Pagina, bool block = true)
        {
            // In case block if false we load a new page
            // and exit the function. 
            if (!block)
            {
                // The button is built before the page is added to the list, because
                // AdicionarPaginaTarefas reads lstPaginas.Count as the new page's index; adding
                // first would name the button one too high. PersonalizarPagina runs only on first
                // load, not when the bar is rebuilt.
                AdicionarPaginaTarefas(Pagina);                
                PersonalizarPagina(Pagina);
                lstPaginas.Add(Pagina);
                _main.fGeral.NavigationService.Navigate(Pagina);
                return true;
            }

            // With block true, a match is any listed page of the same runtime type, so a second
            // instance of an already open page class is not added.
            var janela = JanelaAberta(Pagina, block);

            if (janela == null)
            {                
                AdicionarPaginaTarefas(Pagina);                
                PersonalizarPagina(Pagina);

                lstPaginas.Add(Pagina);
                _main.fGeral.NavigationService.Navigate(Pagina);
                return true;
            }
            else
            {                
                // The existing instance is shown and the passed one is left unused; returning
                // false tells the caller its own object was not loaded.
                _main.fGeral.NavigationService.Navigate(lstPaginas[Convert.ToInt16(janela)]);
                return false;
            }           
        }

        /// <summary>
        /// Get the instance of the object
        /// </summary>
        /// <param name="Pagina"></param>
        /// <returns></returns>
        public object GetInstaceJanela(object Pagina)
        {
            var janela = JanelaAberta(Pagina, true);

            if (janela != null)
            {
                return lstPaginas[Convert.ToInt16(janela)];
            }
            else
            {
                return null;
            }
        }

        public object PaginaAtualAberta()
        {
            return _main.fGeral.NavigationService.Content;
        }

        /// <summary>
        /// Load a page by index
        /// </summary>
        /// <param name="IdPagina"></param>
        public void CarregaPagina(Int32 IdPagina)
        {
            _main.fGeral.NavigationService.Navigate(lstPaginas[IdPagina]);
        }

        /// <summary>
        /// Add the Page to the navigations task
        /// </summary>
        /// <param name="Pagina">object that must bee an instance of the class Page</param>
        private void AdicionarPaginaTarefas(object Pagina)
        {
            // Precondition: fJanelas must currently show a JanelasAtivas, and Pagina must be a
            // Page for the tooltip cast below; otherwise an InvalidCastException is thrown.
            JanelasAtivas janelaAtivas = (JanelasAtivas)_main.fJanelas.NavigationService.Content;

            Grid grid = janelaAtivas.grdJanelas;
                        
            // Name is "_" plus the current count. For example, with two pages listed the new
            // button is "_2", matching the index the page gets right after this call.
            Button btn = new Button()
            {
                Width = 70,
                Height = 70,
                Name = "_" + lstPaginas.Count(),
                HorizontalAlignment = HorizontalAlignment.Left,               
                ToolTip = new System.Windows.Controls.ToolTip { Content = ((Page)Pagina).Title }
            };
                        
            btn.Click += new RoutedEventHandler(cmdJanela_Click);
            RestaurarCoreBotoes();
                            
            //Add Action Close Window
            System.Windows.Controls.ContextMenu cmContexto = new System.Windows.Controls.ContextMenu();
            System.Windows.Controls.MenuItem mnuContextoFechar = new System.Windows.Controls.MenuItem();
            mnuContextoFechar.Header = "Fechar Janela";
            mnuContextoFechar.Name = "_" + lstPaginas.Count();
            mnuContextoFechar.Click += new RoutedEventHandler(mnuItem_Click);
            cmContexto.Items.Add(mnuContextoFechar);            
            btn.ContextMenu = cmContexto;



            // The left margin grows by 80 per page already listed, plus 10. The first button sits
            // at 0, the second at 90 and the third at 170.
            if (lstPaginas.Count > 0)
            {
                btn.Margin = new Thickness((lstPaginas.Count * 80) + 10, TopJanela, 0, 0);
            }
            else
            {
                btn.Margin = new Thickness(0, TopJanela, 0, 0);
            }

            // The icon is looked up by the page's runtime type name; if building it throws, the
            // fixed fallback icon below is used instead.
            try
            {
                Image image = new Image();
                image.HorizontalAlignment = HorizontalAlignment.Left;
                image.Height = 65;
                image.Width = 65;
                image.VerticalAlignment = VerticalAlignment.Top;
                image.Margin = new Thickness(0, 0, 0, 0);
                BitmapImage source = new BitmapImage();
                source.BeginInit();
                source.UriSource = new Uri(string.Format("pack://application:,,,/Images/IcoPaginas/ico_{0}.png", Pagina.GetType().Name), UriKind.RelativeOrAbsolute);
                source.EndInit();
                image.Source = source;

                btn.Content = image;
            }
            catch (Exception)
            {
                Image image = new Image();
                image.HorizontalAlignment = HorizontalAlignment.Left;
                image.Height = 65;
                image.Width = 65;
                image.VerticalAlignment = VerticalAlignment.Top;
                image.Margin = new Thickness(0, 0, 0, 0);
                BitmapImage source = new BitmapImage();
                source.BeginInit();
                source.UriSource = new Uri("pack://application:,,,/Images/ico_garritix.png", UriKind.RelativeOrAbsolute);
                source.EndInit();
                image.Source = source;

                btn.Content = image;
            }

            grid.Children.Add(btn);
            janelaAtivas.Content = grid;
        }

        private void mnuItem_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = ((System.Windows.Controls.MenuItem)sender);

            // The index comes from the item Name set in AdicionarPaginaTarefas. The page must
            // implement IPage, and it is removed only when PageOnClosing returns true.
            if (((IPage)lstPaginas[Convert.ToInt16(menuItem.Name.Replace("_", ""))]).PageOnClosing())
                RemoverPagina(Convert.ToInt16(menuItem.Name.Replace("_", "")));
        }

        private void RestaurarCoreBotoes()
        {
            // Every child of the bar grid is cast to Button, so the grid must hold nothing but
            // task buttons.
            Grid janelaAtivas = ((JanelasAtivas)_main.fJanelas.NavigationService.Content).grdJanelas;

            foreach (var filho in janelaAtivas.Children)
            {
                Button btn = (Button)filho;                
                btn.ClearValue(Button.BackgroundProperty);
            }
        }

        public void FecharPagina(object Pagina)
        {
            // PageOnClosing acts as a veto: when it returns false, nothing is removed or
            // navigated.
            if (((IPage)Pagina).PageOnClosing())
            {
                // Looks up this exact instance, not its type, so closing one instance leaves other
                // instances of the same class listed.
                var janela = JanelaAberta(Pagina, false);

                if (janela != null)
                {
                    RemoverPagina(Convert.ToInt16(janela), Pagina);
                }
                else
                {                    
                    // This branch handles a page that was shown but never listed: the frame steps
                    // back and drops the newest back entry. With nothing listed, the frame is
                    // simply emptied.
                    if (lstPaginas.Count > 0)
                    {
                        _main.fGeral.NavigationService.GoBack();
                        _main.fGeral.NavigationService.RemoveBackEntry();
                    }
                    else
                    {
                        _main.fGeral.NavigationService.Content = null;
                    }
                }
            }
        }

        /// <summary>
        /// The function should close all pages from list but
        /// not the page in the param.
        /// </summary>
        /// <param name="Pagina"></param>
        public void FecharPaginaPaginasExcetoEsta(object Pagina)
        {
            System.Windows.Controls.Page activePage = (System.Windows.Controls.Page)Pagina;
            
            // Runs once per page listed at the start. Each pass removes one page while more than
            // one remains, always the first one that isn't Pagina. Trace with [A, B, C] keeping B:
            // B at index 1 removes index 0, giving [B, C]; B at index 0 then removes index 1,
            // giving [B]; the third pass does nothing.
            for (int i = lstPaginas.Count(); i > 0; i--)
            {
                if (lstPaginas.Count > 1)
                {
                    var janela = JanelaAberta(Pagina, false);  

                    // A null result compares false here, so index 1 is removed when Pagina is not
                    // listed.
                    if (janela > 0)
                    {
                        RemoverPagina(0);
                    }
                    else
                    {
                        RemoverPagina(1);
                    }
                }
            }
        }

        public bool ExisteOutrasPaginasAbertas()
        {
            if (lstPaginas.Count > 1)
                return true;
            else
                return false;
        }

        private void RemoverPagina(int idJanela, object Pagina = null)
        {
            try
            {
                Grid janelaAtivas = ((JanelasAtivas)_main.fJanelas.NavigationService.Content).grdJanelas;

                _main.fGeral.NavigationService.Navigate(lstPaginas[idJanela]);

                _main.fGeral.NavigationService.RemoveBackEntry();

                GC.SuppressFinalize(lstPaginas[idJanela]);

                // Buttons are copied to a separate list first, because removing from Children
                // while a foreach walks it would invalidate the enumerator.
                List<UIElement> buttonListJanelas = new List<UIElement>();
                
                foreach (UIElement btn in janelaAtivas.Children)
                {
                    buttonListJanelas.Add(btn);
                }

                for (int i = 0; i < buttonListJanelas.Count; i++)
                {
                    janelaAtivas.Children.Remove(buttonListJanelas[i]);
                }               

                if ((lstPaginas.Count() - 1) >= 0)
                {
                    lstPaginas.Remove(lstPaginas[idJanela]);
                    
                    // Rebuild: the old list is set aside and lstPaginas starts empty, so each
                    // AdicionarPaginaTarefas call sees a count equal to that page's new index. For
                    // example, removing index 0 of [A, B, C] leaves [B, C], rebuilt as button "_0"
                    // at margin 0 and "_1" at margin 90. PersonalizarPagina is not called here, so
                    // pages are not decorated twice.
                    List<object> lstPaginasAux = lstPaginas;
                    lstPaginas = new List<object>();

                    for (int i = 0; i < lstPaginasAux.Count; i++)
                    {
                        AdicionarPaginaTarefas(lstPaginasAux[i]);
                        lstPaginas.Add(lstPaginasAux[i]);
                    }
                }
                
                // After removal, the frame stays on its current content if that page is still
                // listed, found by reference at its new index. Otherwise the last page is shown,
                // and with no pages left the frame is cleared.
                if (lstPaginas.Count > 0)
                {
                    var janela = JanelaAberta(_main.fGeral.NavigationService.Content, false);

                    if (janela != null)
                    {
                        _main.fGeral.NavigationService.Navigate(lstPaginas[Convert.ToInt16(janela)]);
                    }
                    else
                    {                        
                        _main.fGeral.NavigationService.Navigate(lstPaginas[lstPaginas.Count() - 1]);
                    }                    
                }
                else
                {
                    _main.fGeral.NavigationService.Content = null;
                }
            }
            catch (Exception ex)
            {
                ((App)System.Windows.Application.Current)._Log.SetException(ex, true, true);
            }
        }

        /// <summary>
        /// Apply some artistic effects on  the Page
        /// </summary>
        /// <param name="Pagina"></param>
        private void PersonalizarPagina(object Pagina)
        {
            // Pagina must be a Page whose XAML has a Grid named gridPagina; if FindName returns
            // null, the Children access throws NullReferenceException.
            System.Windows.Controls.Page page = (System.Windows.Controls.Page)Pagina;

            ImageBrush _fundo = new ImageBrush();
            _fundo.ImageSource = new BitmapImage(new Uri("pack://application:,,,/Images/form.png", UriKind.RelativeOrAbsolute));
            page.Background = _fundo;

            var imgSource = new BitmapImage();

            imgSource.BeginInit();
            imgSource.UriSource = new Uri("pack://application:,,,/Images/LogoTintasPreto.png", UriKind.RelativeOrAbsolute);
            imgSource.EndInit();

            // A faint watermark in the bottom-right corner. IsHitTestVisible false lets clicks
            // pass through to the page's controls, and Uniform keeps the image's aspect ratio
            // within the 250 width.
            var background = new Image()
            {
                Source = imgSource,
                IsHitTestVisible = false,
                Stretch = System.Windows.Media.Stretch.Uniform,
                Margin = new Thickness(0, 0, 20, 20),
                Width = 250,
                VerticalAlignment = VerticalAlignment.Bottom,
                HorizontalAlignment = HorizontalAlignment.Right,
                Opacity = 0.1
            };


            var grd = page.FindName("gridPagina");
            ((Grid)grd).Children.Add(background);
        }
                
        /// <summary>
        /// Event of the buttons in the theme bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdJanela_Click(object sender, RoutedEventArgs e)
        {
            // Clears every button's background before navigating. The index comes from the "_"
            // Name given when the bar was last built.
            RestaurarCoreBotoes();

            Button janela = ((Button)sender);

            CarregaPagina(Convert.ToInt16(janela.Name.Replace("_", "")));
        }
             
        /// <summary>
        /// Check if the instance or the Page exists
        /// </summary>
        /// <param name="Pagina"></param>
        /// <param name="block"></param>
        /// <returns></returns>
        private int? JanelaAberta(object Pagina, bool block)
        {
            // With block false, the exact instance is matched by reference equality. With block
            // true, the first page whose runtime type equals Pagina's is matched, ignoring
            // subclasses. Returns the list index, or null when nothing matches.
            if (!block)
            {
                for (int i = 0; i < lstPaginas.Count; i++)
                {
                    if (lstPaginas[i] == Pagina)
                    {
                        return i;
                    }
                }
            }
            else
            {
                for (int i = 0; i < lstPaginas.Count; i++)
                {
                    if (lstPaginas[i].GetType() == Pagina.GetType())
                    {
                        return i;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Get the hover style color of the left bar buttons
        /// </summary>
        /// <returns></returns>
        private LinearGradientBrush GetCorJanelaAtiva()
        {
            return new LinearGradientBrush(Color.FromArgb(100, 101, 190, 78), 
                                           Color.FromArgb(100, 10, 149, 175), 
                                           new Point(0.7, 0), 
                                           new Point(0.3, 0.4));
        }
    }
}
