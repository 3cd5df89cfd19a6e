/*
 * Holds one process-wide busy flag behind a lazily created, double-checked singleton, with every
 * read and write of the flag taken under the same lock.
 */
namespace unzip.Frwk
{
     public class StatusHelper
        {
     static StatusHelper self;
     public static StatusHelper Instance()
        {
           if (self == null)
           {
              lock (mutex)
              {
                if (self == null)
                  {
                      self=new StatusHelper();
                  }
               }
           }
           return self;
        }
        private static object mutex = new object();

        /// <summary>
        /// Static, so every caller shares it whichever instance is used.
        /// </summary>
        private static bool isProcessing = false;
        public bool IsProcessing()
        {
            lock (mutex)
            {
                return isProcessing;
            }
        }
        public void SetProcessStatus(bool processStatus)
        {
            lock (mutex)
            {
                isProcessing= processStatus;
            }
        }
    }
}
