using System;

/// <summary>
/// Lets Lua run a C# Action it holds (for example one handed to it as a callback).
/// </summary>
public class XAction
{
    public static void Call(Action action)
    {
        if (null != action)
        {
            action();
        }
    }
}
