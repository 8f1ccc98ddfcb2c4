/// <summary>
/// Adds no parameters of its own, so its serialization is entirely the base class's.
/// </summary>
public class BeatBackDetail : AnimationEventStructDetail
{
}
