#pragma warning disable 1591

namespace AutomatedDeploy {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using AutomatedDeploy.SystemZenveVik;
    
    
    /// <summary>
    /// SplashScreen
    /// </summary>
    public class SplashScreen : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 31 "..\..\Pages\SplashScreen.xaml"
        internal System.Windows.Controls.Label lblVersao;
        
        #line default
        #line hidden
        
        
        #line 32 "..\..\Pages\SplashScreen.xaml"
        internal System.Windows.Controls.ProgressBar progressGlobal;
        
        #line default
        #line hidden
        
        
        #line 33 "..\..\Pages\SplashScreen.xaml"
        internal System.Windows.Controls.Label lblInfo;
        
        #line default
        #line hidden
        
        
        #line 34 "..\..\Pages\SplashScreen.xaml"
        internal System.Windows.Controls.Label lblVelocidadeDownload;
        
        #line default
        #line hidden
        
        
        #line 35 "..\..\Pages\SplashScreen.xaml"
        internal System.Windows.Controls.Label lblStatusDownload;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;

        public SplashScreen()
        {
            this.InitializeComponent();
            try {
                this.lblVersao.Content = new SystemZenveVik.SystemZenveVik().GetProductVersionManifest("ZenveVik.exe.manifest");
            } catch (Exception ex) {
                AutomatedDeploy.SystemZenveVik.ZenveVikLog _Log = new AutomatedDeploy.SystemZenveVik.ZenveVikLog();
                _Log.SetException(ex, false, true);
            }
        }

        public void SetTextToInfo(string value)
        {
            lblInfo.Content = value;
        } 

        public void SetVelocidadeDownload(string value)
        {
            lblVelocidadeDownload.Content = value;
        } 

        public void SetStatusDownload(string value)
        {
            lblStatusDownload.Content = value;
        }  

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/DeployZenveVik;component/splashscreen.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\Pages\SplashScreen.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.lblVersao = ((System.Windows.Controls.Label)(target));
            return;
            case 2:
            this.progressGlobal = ((System.Windows.Controls.ProgressBar)(target));
            return;
            case 3:
            this.lblInfo = ((System.Windows.Controls.Label)(target));
            return;
            case 4:
            this.lblVelocidadeDownload = ((System.Windows.Controls.Label)(target));
            return;
            case 5:
            this.lblStatusDownload = ((System.Windows.Controls.Label)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
