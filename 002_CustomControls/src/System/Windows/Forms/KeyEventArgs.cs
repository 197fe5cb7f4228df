using System.Windows.Forms;


#if AVALONIA
namespace System.Windows.Forms;
#endif
public class KeyEventArgs : EventArgs
{
    public virtual bool Alt => (KeyData & Keys.Alt) == Keys.Alt;

    public bool Control => (KeyData & Keys.Control) == Keys.Control;

    public bool Handled { get; set; }

    public Keys KeyCode
    {
        get
        {
            Keys keys = KeyData & Keys.KeyCode;
            if (!Enum.IsDefined(typeof(Keys), keys))
            {
                return Keys.None;
            }

            return keys;
        }
    }

    public int KeyValue => (int)(KeyData & Keys.KeyCode);

    public Keys KeyData { get; }

    public Keys Modifiers => KeyData & Keys.Modifiers;

    public virtual bool Shift => (KeyData & Keys.Shift) == Keys.Shift;

    public bool SuppressKeyPress
    {
        get => suppressKeyPress;
        set
        {
            suppressKeyPress = value;
            Handled = value;
        }
    }
    bool suppressKeyPress;

    public KeyEventArgs(Keys keyData)
    {
        KeyData = keyData;
    }
}
