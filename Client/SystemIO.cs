/// <summary>
/// Empty static class; SystemIOWrap publishes it to Lua as a table without functions.
/// </summary>
public static class SystemIO
{
}
