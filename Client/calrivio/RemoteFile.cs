/*
 * Describes one remote file: path, hash and size, its zipped form's name, hash and size, plus pid,
 * version and priority.
 */
namespace calrivio
{
    public class RemoteFile
    {
        public string path;
        public string pos;
        public string target;
        public string zip;
        public string zhash;
        public string zsize;
        public string hash;
        public int pid;
        public int version;
        public int size;
        public int priority;

    }
}
