/*
 * Code-behind for the SendQueueMessage designer view; its constructor just loads the layout
 * defined in XAML.
 */
namespace WelvaLix.Activities.DynamicSend.Design
{
    using System.Windows;
    using System.Activities.Presentation.Model;

    /// <summary>
    /// Interaction logic for SendQueueMessageDesigner.xaml
    /// </summary>
    public partial class SendQueueMessageDesigner
    {
        public SendQueueMessageDesigner()
        {
            InitializeComponent();
        }
    }
}
