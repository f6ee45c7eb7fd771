namespace LanroTia
{
    /// <summary>
    /// How Player treats its in and out points.
    /// </summary>
    public enum PlayerMarkInOutMode
    {
        Disabled,
        ApplyMode,
        EditMode
    }
}
