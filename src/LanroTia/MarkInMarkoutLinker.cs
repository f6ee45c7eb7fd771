/*
 * Keeps the MarkIn and MarkOut of one IMarkinMarkoutSupport copied from another. The constructor
 * copies both values once and subscribes to the source's change events. Each handler then copies
 * the one value that changed, but only while Enabled is true. Turning Enabled back on copies both
 * values again to catch up on changes missed while it was off. Dispose unsubscribes and drops both
 * references, and only its first call does anything.
 */
using System;
using System.Linq;

namespace LanroTia
{
    public class MarkInMarkoutLinker : IDisposable
    {
        private IMarkinMarkoutSupport from;
        private IMarkinMarkoutSupport to;
        private bool enabled = true;
        public IMarkinMarkoutSupport To { get { return to; } }
        public IMarkinMarkoutSupport From { get { return from; } }
        public bool Disposed { get; set; }

        public MarkInMarkoutLinker(IMarkinMarkoutSupport from, IMarkinMarkoutSupport to)
        {
            this.from = from;
            this.to = to;

            to.MarkIn = from.MarkIn;
            to.MarkOut = from.MarkOut;
            from.MarkInChanged += new EventHandler(from_MarkInChanged);
            from.MarkOutChanged += new EventHandler(from_MarkOutChanged);
        }

        private void from_MarkOutChanged(object sender, EventArgs e)
        {
            if (Enabled)
            {
                to.MarkOut = from.MarkOut;
            }
        }

        private void from_MarkInChanged(object sender, EventArgs e)
        {
            if (Enabled)
            {
                to.MarkIn = from.MarkIn;
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // The flag is stored before the copy, so source events raised during the copy are
                // already forwarded.
                enabled = value;
                if (value)
                {
                    to.MarkIn = from.MarkIn;
                    to.MarkOut = from.MarkOut;
                }
            }
        }

        public void Dispose()
        {
            if (Disposed)
            {
                return;
            }

            Disposed = true;

            // A new delegate built from the same instance method compares equal to the one added
            // in the constructor, so this removes that subscription.
            from.MarkInChanged -= new EventHandler(from_MarkInChanged);
            from.MarkOutChanged -= new EventHandler(from_MarkOutChanged);
            from = to = null;
        }
    }
}
