using System;

namespace LanroTia
{
    /// <summary>
    /// A source and target of in and out points, as MarkInMarkoutLinker joins them.
    /// </summary>
    public interface IMarkinMarkoutSupport
    {
        TimeSpan MarkIn { get; set; }
        TimeSpan MarkOut { get; set; }
        event EventHandler MarkInChanged;
        event EventHandler MarkOutChanged;
    }
}
