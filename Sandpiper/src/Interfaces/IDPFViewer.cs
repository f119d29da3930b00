/*
 * Contract for opening a file, given its path, in a viewer.
 */
namespace Sandpiper.Interfaces
{
    public interface IDPFViewer
    {
        void OpenFile(string filePath);
    }
}
