namespace eDocument.Server.Administrator.Model
{
    /// <summary>
    /// Values of Subscription.ProcessMode that the subscription pages set. Select is the 2 that a
    /// subscription made by subscribing to another customer's template gets, as the API's
    /// AddSubscriptionHandler gives it.
    /// </summary>
    public enum SubscriptionProcessMode
    {
        Select = 2
    }
}
