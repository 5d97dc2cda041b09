namespace Components
{
    /// <summary>
    /// What an MButton or CircleButton does; set by the host.
    /// </summary>
    public enum ButtonAction
    {
        None = 0
    }
}
