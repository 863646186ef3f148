/*
 * Checks that EventBus keeps a handler subscribed twice under one key only once, and that
 * UnSubscribe removes it so that later PublishSync calls skip it.
 */
using System;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Xunit;

namespace OnsiteClient.Tests
{
    public class EventBusTests
    {
        private class CountArgs : EventArgs
        {
            public int Count { get; set; }
        }

        [Fact]
        public void PublishSync_reaches_each_subscribed_handler_once()
        {
            var key = new object();
            var calls = 0;
            EventHandler<CountArgs> handler = (s, e) => calls += e.Count;
            EventBus.Subscribe(key, handler);
            EventBus.Subscribe(key, handler);

            EventBus.PublishSync(key, new CountArgs { Count = 2 });
            EventBus.UnSubscribe(key, handler);
            EventBus.PublishSync(key, new CountArgs { Count = 5 });

            // A double subscription would make this 4, and a failed UnSubscribe would add 5 more.
            Assert.Equal(2, calls);
        }
    }
}
