// Stand-in for MaterialDesignThemes.Wpf.Elevation (package not available here): the elevations the code names.
namespace MaterialDesignThemes.Wpf
{
    public enum Elevation
    {
        Dp0
    }
}
