// Stand-in for MaterialDesignThemes.Wpf (package not available here): maps the MaterialDesign XAML namespace to MaterialDesignThemes.Wpf.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]
