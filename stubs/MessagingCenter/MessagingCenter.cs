// Stand-in for MAUI's MessagingCenter, which is internal in MAUI 10: Subscribe and Send as the
// app calls them, delivering to live subscribers.
namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// MessagingCenter in MAUI throws ArgumentNullException for a null subscriber or callback, but
    /// this stub stores them without a check, and it has no source filter.
    /// </summary>
    public static class MessagingCenter
    {
        private record Subscription(WeakReference Subscriber, string Message, Type Sender, Type Args, Delegate Callback);

        private static readonly List<Subscription> subscriptions = new();

        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback) where TSender : class
            => Add(subscriber, message, typeof(TSender), null, callback);

        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback) where TSender : class
            => Add(subscriber, message, typeof(TSender), typeof(TArgs), callback);

        public static void Send<TSender>(TSender sender, string message) where TSender : class
        {
            foreach (var s in Live(message, typeof(TSender), null))
                ((Action<TSender>)s.Callback)(sender);
        }

        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            foreach (var s in Live(message, typeof(TSender), typeof(TArgs)))
                ((Action<TSender, TArgs>)s.Callback)(sender, args);
        }

        private static void Add(object subscriber, string message, Type sender, Type args, Delegate callback)
        {
            lock (subscriptions)
                subscriptions.Add(new Subscription(new WeakReference(subscriber), message, sender, args, callback));
        }

        private static List<Subscription> Live(string message, Type sender, Type args)
        {
            lock (subscriptions)
            {
                subscriptions.RemoveAll(s => !s.Subscriber.IsAlive);
                return subscriptions.FindAll(s => s.Message == message && s.Sender == sender && s.Args == args);
            }
        }
    }
}
