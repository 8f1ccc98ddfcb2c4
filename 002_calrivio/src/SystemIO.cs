public static class SystemIO
{
}
