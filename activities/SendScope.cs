namespace WelvaLix.Activities.DynamicSend
{
    using System.Activities;

    /// <summary>
    /// The activity that SendScopeDesigner is attached to.
    /// </summary>
    public sealed class SendScope : Activity
    {
    }
}
