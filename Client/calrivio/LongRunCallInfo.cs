/*
 * Bundles a LongRun callback with its argument, an integer id, and name and detail strings, all
 * set by the constructor.
 */
namespace calrivio
{
    /// <summary>
    /// LongRun 实用型回调方式
    /// </summary>
    public struct LongRunCallInfo
    {
        public LongRunCallback callback;
        public int id;
        public object obj;
        public string name;
        public string detail;

        public LongRunCallInfo(LongRunCallback cb, object param, int _id, string sName, string sDetail)
        {
            callback = cb;
            obj = param;
            id = _id;
            name = sName;
            detail = sDetail;
        }
    }
}
