/*
 * Defines seven int-backed status values, numbered consecutively from 0 to 6.
 */
namespace System.IO
{
    public enum xDirectoryStatus : int
    {
        /// <summary>
        /// Zero, so an uninitialized status variable defaults to Stopped.
        /// </summary>
        Stopped = 0x00,
        Started = 0x01,
        Indexing = 0x02,
        CopyingFolders = 0x03,
        CopyingFiles = 0x04,
        ZippingFiles = 0x05,
        Finished = 0x06
    };
}
