/*
 * Stateless helpers over the running WPF application and local files; they keep no fields, so an
 * instance can be created on the spot wherever one is needed.
 */
using AutomatedDeploy.Properties;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml.Linq;

namespace AutomatedDeploy.SystemZenveVik
{
    public class SystemZenveVik
    {
        public void DoEvents()
        {
            System.Windows.Application.Current.Dispatcher.Invoke((DispatcherPriority.Background), new Action(delegate { }));
        }
        public string GetTextByID(string idmensagem)
        {
            return Application.Current.Resources[idmensagem].ToString();
        }
        public System.Windows.Media.ImageSource GetImage(string path)
        {
            return new BitmapImage(new Uri(path, UriKind.Relative));
        }

        public string GetProductVersionManifest(string file)
        {
            return ((XElement)XDocument.Load(file).Root.FirstNode).Attributes().Where(x => x.Name == "version").First().Value;
        }  
    }
}
