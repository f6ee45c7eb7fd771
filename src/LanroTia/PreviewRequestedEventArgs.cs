/*
 * Data for IPreviewable.PreviewRequested events, carrying no values of its own.
 */
using System;

namespace LanroTia
{
    public class PreviewRequestedEventArgs : EventArgs
    {
    }
}
