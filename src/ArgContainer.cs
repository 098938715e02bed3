using System;

namespace zip_test
{
    // Hands the arguments of a second start to the running instance (published over IPC by Form1_Load).
    public class ArgContainer : MarshalByRefObject
    {
        public delegate void AddArgs(string[] filesOrFolders);
        public event AddArgs OnAddArgs;

        public void Add(string[] filesOrFolders)
        {
            if (OnAddArgs != null)
            {
                OnAddArgs(filesOrFolders);
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
