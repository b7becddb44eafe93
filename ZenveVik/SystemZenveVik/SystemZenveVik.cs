/*
 * Helpers for flushing the UI dispatcher, loading images and reading a manifest's version.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZenveVik.SystemZenveVik
{
    public class SystemZenveVik
    {
        public void DoEvents()
        {
            // Invoke waits until the empty Background-priority delegate runs, which happens only
            // after the dispatcher has handled pending work of higher priority, such as rendering
            // and input.
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(delegate { }));
        }

        public System.Windows.Media.ImageSource GetImage(string path)
        {
            return new System.Windows.Media.Imaging.BitmapImage(new Uri(path, UriKind.Relative));
        }

        public string GetProductVersionManifest(string file)
        {
            XElement manifest = XDocument.Load(file).Root;

            // Takes the root's first child node, which must be an element or the cast throws.
            // First throws when that element has no attribute named version.
            var ver = from e in ((XElement)manifest.FirstNode).Attributes()
                      where (e.Name == "version")
                      select e;

            return ver.First().Value;
        }

    }
}
