/*
 * Code-behind for a WPF designer view whose layout comes from its XAML; the constructor only loads
 * that markup.
 */
namespace WelvaLix.Activities.DynamicSend.Design
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for BindingScopeDesigner.xaml
    /// </summary>
    public partial class BindingScopeDesigner
    {
        public BindingScopeDesigner()
        {
            InitializeComponent();
        }
    }
}
