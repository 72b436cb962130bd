// Stand-in for MaterialDesignThemes.Wpf.PackIconKind (package not available here): the icons the XAML names.
namespace MaterialDesignThemes.Wpf
{
    public enum PackIconKind
    {
        Close
    }
}
