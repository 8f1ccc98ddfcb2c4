namespace calrivio
{
    /// <summary>
    /// Pad buttons sent to an entity as RequestVirtualKeyDown (InputTestComponent maps keys to them).
    /// </summary>
    public enum VirtualButton
    {
        A = 0,
        B,
        X,
        Y,
        LB,
        RB,
        START,
        SELECT,
        HOME,
    }
}
