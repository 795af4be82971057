using CountdownAnniversary.Utils;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace CountdownAnniversary.Tests
{
    public class ProductServiceTests
    {
        /// <summary>
        /// Keeps posted continuations until the test runs them, as the WPF dispatcher does.
        /// </summary>
        private class QueuedSynchronizationContext : SynchronizationContext
        {
            public BlockingCollection<(SendOrPostCallback Callback, object State)> Posted { get; } = new BlockingCollection<(SendOrPostCallback, object)>();

            public override void Post(SendOrPostCallback d, object state) => Posted.Add((d, state));
        }

        [Fact]
        public void CaptionsReadBeforeTheFillEndsAreEmptyAndRefreshedAfterIt()
        {
            // App.OnStartup sets the language through a setter that also swaps WPF dictionaries,
            // which cannot load here, so the field behind it is set instead.
            FieldInfo language = typeof(SettingService).GetField("_language", BindingFlags.NonPublic | BindingFlags.Instance);
            language.SetValue(SettingService.Instance, "en-US");
            SynchronizationContext previous = SynchronizationContext.Current;
            var uiThread = new QueuedSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(uiThread);
            try
            {
                var service = new ProductService();
                Assert.Null(service.Developer);

                string refreshed = null;
                service.PropertyChanged += (sender, e) => refreshed = e.PropertyName == "" ? service.Developer : refreshed;
                while (refreshed == null && uiThread.Posted.TryTake(out var post, TimeSpan.FromSeconds(5)))
                {
                    // Products are added through Application.Current, which the test host lacks.
                    try { post.Callback(post.State); } catch (FileNotFoundException) { }
                }
                Assert.Equal("Developer", refreshed);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
                language.SetValue(SettingService.Instance, null);
            }
        }
    }
}
