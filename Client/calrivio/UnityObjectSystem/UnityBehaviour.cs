namespace calrivio.UnityObjectSystem
{
    /// <summary>
    /// A Behaviour record; it adds no fields, so its stream layout is exactly UnityComponent's.
    /// </summary>
    public class UnityBehaviour : UnityComponent
    {
    }
}
