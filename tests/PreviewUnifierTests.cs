/*
 * Checks PreviewUnifier, which gathers IPreviewable items and presents them as one previewable
 * source with a current item. A request from an item is forwarded with the unifier as sender,
 * makes that item current and detaches the previous one. Removing or clearing items detaches the
 * current one.
 */
using System;
using Xunit;

namespace LanroTia.Tests
{
    public class PreviewUnifierTests
    {
        /// <summary>
        /// An item as the library's caller hands it in.
        /// </summary>
        private class Item : IPreviewable
        {
            private readonly string uri;
            /// <summary>
            /// Counts calls to DetachFromPreview so tests can see how often the unifier detached
            /// this item.
            /// </summary>
            public int Detaches;

            public Item(string uri)
            {
                this.uri = uri;
            }

            public event EventHandler<PreviewRequestedEventArgs> PreviewRequested;
            public event EventHandler DetachedFromPreview;

            public void RequestPreview()
            {
                // The event is raised only when someone listens, so a request with no subscriber
                // does nothing.
                if (PreviewRequested != null)
                    PreviewRequested(this, new PreviewRequestedEventArgs());
            }

            public void DetachFromPreview()
            {
                Detaches++;
                DetachedFromPreview(this, EventArgs.Empty);
            }

            public string GetMediaURI()
            {
                return uri;
            }
        }

        [Fact]
        public void ARequestDetachesTheCurrentItemAndIsForwarded()
        {
            PreviewUnifier unifier = new PreviewUnifier();
            Item first = new Item("first"), second = new Item("second");
            unifier.Add(first);
            unifier.Add(second);
            int requests = 0, detaches = 0;
            unifier.PreviewRequested += (sender, e) => { Assert.Same(unifier, sender); requests++; };
            unifier.DetachedFromPreview += delegate { detaches++; };

            first.RequestPreview();
            Assert.Same(first, unifier.CurrentItem);
            Assert.Equal("first", unifier.GetMediaURI());
            // The second request detaches the first item once and raises the unifier's own
            // DetachedFromPreview once, while both requests are forwarded.
            second.RequestPreview();
            Assert.Equal(1, first.Detaches);
            Assert.Same(second, unifier.CurrentItem);
            Assert.Equal(2, requests);
            Assert.Equal(1, detaches);
        }

        [Fact]
        public void WithNoListenerNothingBecomesCurrent()
        {
            PreviewUnifier unifier = new PreviewUnifier();
            Item item = new Item("item");
            unifier.Add(item);
            // The unifier has no PreviewRequested listener here, so the item's request makes
            // nothing current and there is no media URI.
            item.RequestPreview();
            Assert.False(unifier.IsActiveInPreview);
            Assert.Null(unifier.GetMediaURI());
        }

        [Fact]
        public void RemovingItemsDetachesTheCurrentOne()
        {
            PreviewUnifier unifier = new PreviewUnifier();
            Item first = new Item("first"), second = new Item("second"), third = new Item("third");
            unifier.Add(first);
            unifier.Add(second);
            unifier.Add(third);
            unifier.PreviewRequested += delegate { };

            second.RequestPreview();
            unifier.Remove(second);
            Assert.Equal(1, second.Detaches);
            Assert.Null(unifier.CurrentItem);

            IPreviewable[] list = unifier.UnificationList;
            // UnificationList hands out a copy: nulling an entry in it leaves the unifier's list
            // unchanged.
            list[0] = null;
            Assert.Equal(new IPreviewable[] { first, third }, unifier.UnificationList);

            // Removing an item that is not current does not detach it.
            unifier.RemoveAt(0);
            Assert.Equal(new IPreviewable[] { third }, unifier.UnificationList);
            Assert.Equal(0, first.Detaches);

            third.RequestPreview();
            unifier.Clear();
            Assert.Equal(1, third.Detaches);
            Assert.Equal(0, unifier.ItemsCount);
            // After Clear the item no longer reaches the unifier, so this request makes nothing
            // current.
            third.RequestPreview();
            Assert.Null(unifier.CurrentItem);
        }
    }
}
