using System.Windows;

// The default styles of the controls, such as VariableTextBox's, are in Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
