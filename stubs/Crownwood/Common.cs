// Stand-in for the Crownwood DotNetMagic library (namespace Crownwood.DotNetMagic.Common),
// which no package registry serves. Only what the program uses is written here.

namespace Crownwood.DotNetMagic.Common
{
    /// <summary>
    /// Visual style of the DotNetMagic controls, forms and docking windows.
    /// </summary>
    public enum VisualStyle
    {
        IDE2005,
        IDE,
        Plain,
        Office2003,
        Office2007,
        Office2007Blue
    }
}
