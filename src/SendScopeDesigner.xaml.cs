namespace WelvaLix.Activities.DynamicSend.Design
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for SendScopeDesigner.xaml
    /// </summary>
    public partial class SendScopeDesigner
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SendScopeDesigner"/> class.
        /// </summary>
        public SendScopeDesigner()
        {
            // Loads SendScopeDesigner.xaml. Metadata attaches this designer to SendScope in the
            // workflow designer.
            InitializeComponent();
        }
    }
}
