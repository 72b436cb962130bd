// Stand-in for MaterialDesignThemes.Wpf.ElevationAssist (package not available here): the attached Elevation (shadow depth).
using System.Windows;

namespace MaterialDesignThemes.Wpf
{
    public static class ElevationAssist
    {
        public static readonly DependencyProperty ElevationProperty =
            DependencyProperty.RegisterAttached("Elevation", typeof(Elevation), typeof(ElevationAssist), new PropertyMetadata(Elevation.Dp0));

        public static void SetElevation(DependencyObject element, Elevation value)
        {
            element.SetValue(ElevationProperty, value);
        }

        public static Elevation GetElevation(DependencyObject element)
        {
            return (Elevation)element.GetValue(ElevationProperty);
        }
    }
}
