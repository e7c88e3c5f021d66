/*
 * Tests how the TinyMessenger hub delivers by message type and drops handlers by token. Also tests
 * the TinyIoC container's new-instance versus singleton registration.
 */
using System.Collections.Generic;
using TelraTec.Client.DI;
using Xunit;

namespace Ixdetec.Tests.Framework
{
    /// <summary>The message hub and the container the app's MessengerHub classes go through.</summary>
    public class MessengerHubTests
    {
        private class Ping : TinyMessageBase { public Ping(object sender) : base(sender) { } }

        private class Pong : TinyMessageBase { public Pong(object sender) : base(sender) { } }

        private class Service { }

        [Fact]
        public void PublishReachesSubscribersOfItsTypeUntilUnsubscribed()
        {
            ITinyMessengerHub hub = new TinyMessengerHub();
            var seen = new List<string>();
            // Subscribe returns the token that Unsubscribe needs. Only the first handler's token
            // is kept, so only that handler can be removed.
            var first = hub.Subscribe<Ping>(m => seen.Add("first:" + m.Sender));
            hub.Subscribe<Ping>(m => seen.Add("second:" + m.Sender));
            hub.Subscribe<Pong>(m => seen.Add("pong"));

            hub.Publish(new Ping("a"));
            hub.Unsubscribe<Ping>(first);
            hub.Publish(new Ping("b"));

            // Both Ping handlers get a, in subscription order, and only the second gets b. The
            // Pong handler never runs because no Pong is published.
            Assert.Equal(new[] { "first:a", "second:a", "second:b" }, seen);
        }

        [Fact]
        public void SingletonResolvesOneInstanceOtherwiseNew()
        {
            // Current is shared by the whole process; the private Service type keeps these
            // registrations apart from any other test's.
            var container = TinyIoCContainer.Current;
            container.Register<Service>();
            Assert.NotSame(container.Resolve<Service>(), container.Resolve<Service>());

            container.Register<Service>().AsSingleton();
            Assert.Same(container.Resolve<Service>(), container.Resolve<Service>());
        }
    }
}
