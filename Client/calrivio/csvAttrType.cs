namespace calrivio
{
    /// <summary>
    /// Attribute kinds of the data tables; the skill files alias it as Att.
    /// </summary>
    public enum csvAttrType
    {
        None = 0,
    }
}
