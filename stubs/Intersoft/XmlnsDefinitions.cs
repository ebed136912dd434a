// Stand-in for the Intersoft ClientUI control library, written from the program's calls.
// The program's XAML reaches every control namespace through one XML namespace.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://intersoft.clientui.com/schemas", "Intersoft.Client.UI.Aqua")]
[assembly: XmlnsDefinition("http://intersoft.clientui.com/schemas", "Intersoft.Client.UI.Aqua.UXInput")]
[assembly: XmlnsDefinition("http://intersoft.clientui.com/schemas", "Intersoft.Client.UI.Controls")]
[assembly: XmlnsDefinition("http://intersoft.clientui.com/schemas", "Intersoft.Client.UI.Controls.Interactivity")]
[assembly: XmlnsDefinition("http://intersoft.clientui.com/schemas", "Intersoft.Client.UI.Data")]
[assembly: XmlnsDefinition("http://intersoft.clientui.com/schemas", "Intersoft.Client.UI.Navigation")]
