// Stand-in for the SplitButton control of the connection dialog: a plain button that keeps the image
// keys of its states (clicked, disabled, focused, hover, normal). Its Click handler opens the menu.
using System.Windows.Forms;

public class SplitButton : Button
{
    public string ClickedImage { get; set; }
    public string DisabledImage { get; set; }
    public string FocusedImage { get; set; }
    public string HoverImage { get; set; }
    public string NormalImage { get; set; }
}
