namespace WelvaLix.Activities.DynamicSend
{
    using System.Activities;

    /// <summary>
    /// The activity that SendQueueMessageDesigner is attached to.
    /// </summary>
    public sealed class SendQueueMessage : Activity
    {
    }
}
