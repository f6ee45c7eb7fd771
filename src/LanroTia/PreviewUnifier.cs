/*
 * Presents a list of IPreviewable items as a single IPreviewable, with at most one current item at
 * a time. When an item requests preview, the previous current item is told to detach, the sender
 * becomes current, and the request is raised again with this unifier as sender. When an item
 * reports detachment, it stops being current and that notice is raised again too. Items are
 * tracked only through Add, Remove and Clear, which subscribe and unsubscribe the two item events.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanroTia
{
    public class PreviewUnifier : IPreviewable
    {
        List<IPreviewable> unificationList = new List<IPreviewable>();
        private IPreviewable currentItem;

        #region IPreviewable members

        public event EventHandler DetachedFromPreview;

        public event EventHandler<PreviewRequestedEventArgs> PreviewRequested;

        public void Add(IPreviewable item)
        {
            item.PreviewRequested += new EventHandler<PreviewRequestedEventArgs>(item_PreviewRequested);
            item.DetachedFromPreview += new EventHandler(item_DetachedFromPreview);
            unificationList.Add(item);
        }

        public void Clear()
        {
            // currentItem is reset only in item_DetachedFromPreview, so it becomes null here only
            // if the current item raises DetachedFromPreview in response.
            DetachFromPreview();
            foreach (IPreviewable item in unificationList)
            {
                item.PreviewRequested -= new EventHandler<PreviewRequestedEventArgs>(item_PreviewRequested);
                item.DetachedFromPreview -= new EventHandler(item_DetachedFromPreview);
            }
            unificationList.Clear();
        }

        public void DetachFromPreview()
        {
            if (currentItem != null)
            {
                currentItem.DetachFromPreview();
            }
        }

        public string GetMediaURI()
        {
            if (currentItem == null)
            {
                return null;
            }
            else
            {
                return currentItem.GetMediaURI();
            }
        }

        public void Remove(IPreviewable item)
        {
            // Only the current item is detached before removal; other items are just unsubscribed.
            if (item.Equals(currentItem))
            {
                DetachFromPreview();
            }

            unificationList.Remove(item);
            item.PreviewRequested -= new EventHandler<PreviewRequestedEventArgs>(item_PreviewRequested);
            item.DetachedFromPreview -= new EventHandler(item_DetachedFromPreview);
        }

        public void RemoveAt(int index)
        {
            // An index outside the list throws from the List indexer before anything is
            // unsubscribed.
            Remove(unificationList[index]);
        }

        #endregion

        private void item_DetachedFromPreview(object sender, EventArgs e)
        {
            // sender must be an IPreviewable, or the cast throws; a detach from a non-current item
            // is still forwarded.
            if (((IPreviewable)sender).Equals(currentItem))
            {
                currentItem = null;
            }

            if (DetachedFromPreview != null)
            {
                DetachedFromPreview(this, e);
            }
        }

        private void item_PreviewRequested(object sender, PreviewRequestedEventArgs e)
        {
            // The old item is detached even when nobody listens to PreviewRequested.
            if (currentItem != null)
            {
                currentItem.DetachFromPreview();
            }

            // With no listener the sender is not made current, so currentItem stays as the detach
            // left it.
            if (PreviewRequested != null)
            {
                currentItem = (IPreviewable)sender;
                PreviewRequested(this, e);
            }
        }

        public IPreviewable CurrentItem
        {
            get { return currentItem; }
        }

        public bool IsActiveInPreview
        {
            get { return currentItem != null; }
        }

        public int ItemsCount
        {
            get { return unificationList.Count; }
        }

        public IPreviewable[] UnificationList
        {
            // Returns a copy, so changing the array does not change the tracked items.
            get { return unificationList.ToArray(); }
        }
    }
}
