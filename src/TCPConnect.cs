namespace AdminTools
{
    public class TCPConnect
    {
        /// <summary>
        /// Request states shown as ucTask.imgTaskState indexes: 0 stop, 1 wait, 2 go, 3 error.
        /// </summary>
        public enum RequestTypes
        {
            rtProgressLock = 2,
            rtRequestFailed = 3
        }
    }
}
