using System;

namespace LanroTia
{
    /// <summary>
    /// An item that can ask to be previewed and be detached from the preview again.
    /// </summary>
    public interface IPreviewable
    {
        event EventHandler<PreviewRequestedEventArgs> PreviewRequested;
        event EventHandler DetachedFromPreview;
        void DetachFromPreview();
        string GetMediaURI();
    }
}
