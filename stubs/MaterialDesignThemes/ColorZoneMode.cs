// Stand-in for MaterialDesignThemes.Wpf.ColorZoneMode (package not available here): the modes the XAML names.
namespace MaterialDesignThemes.Wpf
{
    public enum ColorZoneMode
    {
        PrimaryMid
    }
}
