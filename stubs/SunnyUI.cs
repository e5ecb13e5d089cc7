// Stand-in for the SunnyUI package (not served): its controls as plain Windows Forms ones.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
    }

    public class UITabControl : TabControl
    {
    }

    public class UITextBox : TextBox
    {
    }

    public class UILabel : Label
    {
    }

    public class UISymbolButton : Button
    {
    }

    public class UICheckBox : CheckBox
    {
    }

    public class UIComboBox : ComboBox
    {
    }
}
