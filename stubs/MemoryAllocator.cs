// Stand-in for the Windows CE MemoryAllocator library, which sets how the panel's RAM is split
// between storage and program memory. MainForm calls it only on Windows CE; a desktop has no
// such split, so the call changes nothing here.
namespace MemoryAllocator
{
    public class MemoryAllocator
    {
        public void SetStorageInKB(int nKB)
        {
        }
    }
}
