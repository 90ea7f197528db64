// Stand-in for the CSharpWin.Win32 library (RECT): a window rectangle in screen coordinates.
namespace CSharpWin.Win32.Struct
{
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
