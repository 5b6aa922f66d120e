namespace WelvaLix.Activities.DynamicSend
{
    using System.Activities;

    /// <summary>
    /// The activity that BindingScopeDesigner is attached to.
    /// </summary>
    public sealed class BindingScope : Activity
    {
    }
}
