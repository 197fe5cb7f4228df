/*
 * Enumerations used across the controls: plain choice lists, where one member is picked, and
 * [Flags] sets, whose members are distinct bits combined with bitwise OR and tested with & or
 * HasFlag. Keys mixes both kinds, holding a key code in its low 16 bits and modifier bits above
 * them, so one value carries a whole key gesture.
 */
namespace System.Windows.Forms
{
  // Values are those of the desktop-forms API where they have one; code masks, shifts and casts them.

  public enum AccessibleRole { None = 0 }

  /// <summary>
  /// Each edge is its own bit, and LayoutEngine.Shift reads the two bits of an axis together: Left
  /// | Right (12) makes a control widen as its owner grows, while Right alone (8) only moves it by
  /// the full change.
  /// </summary>
  [Flags]
  public enum AnchorStyles { Top = 1, Bottom = 2, Left = 4, Right = 8 }

  public enum BorderStyle { None = 0, FixedSingle = 1 }

  /// <summary>State flags of a <see cref="Control"/>: which bounds it may set and which Avalonia events it handles.</summary>
  [Flags]
  internal enum ControlFlags
  {
    /// <summary>
    /// One bit per flag, so any mix fits in one int; SetFlag, as ToolStrip uses it, turns a single
    /// flag on or off without touching the others.
    /// </summary>
    CanSetLeft = 1,
    CanSetTop = 2,
    CanSetWidth = 4,
    CanSetHeight = 8,
    HandlesSizeChanged = 16,
    HandlesPointerEvents = 32,
    TabStop = 64,
    /// <summary>
    /// All is the OR of the seven flags above, 1 + 2 + 4 + 8 + 16 + 32 + 64 = 127; a new flag is
    /// part of All only if it is also added to this expression.
    /// </summary>
    All = CanSetLeft | CanSetTop | CanSetWidth | CanSetHeight | HandlesSizeChanged | HandlesPointerEvents | TabStop,
  }

  [Flags]
  public enum ControlStyles { Selectable = 0x10, SupportsTransparentBackColor = 0x800 }

  public enum Day { Monday = 0, Tuesday = 1, Wednesday = 2, Thursday = 3, Friday = 4, Saturday = 5, Sunday = 6, Default = 7 }

  public enum DialogResult { OK = 1, Cancel = 2, Yes = 6, No = 7 }

  /// <summary>
  /// LayoutEngine.Perform places Top, Bottom, Left, Right and Fill children and skips None, which
  /// is left to anchoring.
  /// </summary>
  public enum DockStyle { None = 0, Top = 1, Bottom = 2, Left = 3, Right = 4, Fill = 5 }

  [Flags]
  public enum DrawItemState { Selected = 1, Disabled = 4, Default = 32, HotLight = 64, ComboBoxEdit = 4096 }

  public enum FormBorderStyle { None = 0, FixedDialog = 3, Sizable = 4, FixedToolWindow = 5 }

  public enum ImageLayout { None = 0 }

  public enum ImeMode { NoControl = 0 }

  /// <summary>Key codes (Windows virtual-key values) and modifier flags.</summary>
  [Flags, ComponentModel.TypeConverter(typeof(KeysConverter))]
  public enum Keys
  {
    /// <summary>
    /// KeyCode masks off the modifiers: Keys.Control | Keys.O is 0x2004F, and &amp; KeyCode leaves
    /// 0x4F, which is O (79).
    /// </summary>
    KeyCode = 0x0000FFFF,
    /// <summary>
    /// 0xFFFF0000 is beyond int's range, so the unchecked cast stores it as -65536, which has the
    /// same bits.
    /// </summary>
    Modifiers = unchecked((int)0xFFFF0000),
    None = 0, Cancel = 3, Back = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Capital = 20, KanaMode = 21,
    JunjaMode = 23, FinalMode = 24, HanjaMode = 25, Escape = 27, IMEConvert = 28, IMENonconvert = 29,
    IMEAccept = 30, IMEModeChange = 31, Space = 32, PageUp = 33, PageDown = 34, End = 35, Home = 36,
    Left = 37, Up = 38, Right = 39, Down = 40, Select = 41, Print = 42, Execute = 43, Snapshot = 44,
    Insert = 45, Delete = 46, Help = 47, D0 = 48, D1 = 49, D2 = 50, D3 = 51, D4 = 52, D5 = 53, D6 = 54,
    D7 = 55, D8 = 56, D9 = 57, A = 65, B = 66, C = 67, D = 68, E = 69, F = 70, G = 71, H = 72, I = 73, J = 74,
    K = 75, L = 76, M = 77, N = 78, O = 79, P = 80, Q = 81, R = 82, S = 83, T = 84, U = 85, V = 86, W = 87,
    X = 88, Y = 89, Z = 90, LWin = 91, RWin = 92, Apps = 93, Sleep = 95, NumPad0 = 96, NumPad1 = 97,
    NumPad2 = 98, NumPad3 = 99, NumPad4 = 100, NumPad5 = 101, NumPad6 = 102, NumPad7 = 103, NumPad8 = 104,
    NumPad9 = 105, Multiply = 106, Add = 107, Separator = 108, Subtract = 109, Decimal = 110, Divide = 111,
    F1 = 112, F2 = 113, F3 = 114, F4 = 115, F5 = 116, F6 = 117, F7 = 118, F8 = 119, F9 = 120, F10 = 121,
    F11 = 122, F12 = 123, F13 = 124, F14 = 125, F15 = 126, F16 = 127, F17 = 128, F18 = 129, F19 = 130,
    F20 = 131, F21 = 132, F22 = 133, F23 = 134, F24 = 135, NumLock = 144, Scroll = 145, LShiftKey = 160,
    RShiftKey = 161, LControlKey = 162, RControlKey = 163, LMenu = 164, RMenu = 165, BrowserBack = 166,
    BrowserForward = 167, BrowserRefresh = 168, BrowserStop = 169, BrowserSearch = 170,
    BrowserFavorites = 171, BrowserHome = 172, VolumeMute = 173, VolumeDown = 174, VolumeUp = 175,
    MediaNextTrack = 176, MediaPreviousTrack = 177, MediaStop = 178, MediaPlayPause = 179, LaunchMail = 180,
    SelectMedia = 181, LaunchApplication1 = 182, LaunchApplication2 = 183, Oem1 = 186, Oemplus = 187,
    Oemcomma = 188, OemMinus = 189, OemPeriod = 190, Oem2 = 191, Oem3 = 192, Oem4 = 219, Oem5 = 220,
    Oem6 = 221, Oem7 = 222, Oem8 = 223, Oem102 = 226, ProcessKey = 229, Attn = 246, Crsel = 247, Exsel = 248,
    EraseEof = 249, Play = 250, Zoom = 251, NoName = 252, Pa1 = 253, OemClear = 254,
    /// <summary>
    /// The modifier bits sit above bit 15, so they combine with any key code without changing it.
    /// </summary>
    Shift = 0x00010000,
    Control = 0x00020000,
    Alt = 0x00040000,
  }

  public enum MessageBoxButtons { OK = 0, OKCancel = 1, YesNoCancel = 3, YesNo = 4 }

  public enum MessageBoxIcon { Hand = 16, Question = 32, Exclamation = 48, Asterisk = 64 }

  [Flags]
  public enum MouseButtons { None = 0, Left = 0x100000, Right = 0x200000, Middle = 0x400000, XButton1 = 0x800000, XButton2 = 0x1000000 }

  // Same order as Avalonia.Layout.Orientation.
  public enum Orientation { Horizontal = 0, Vertical = 1 }

  public enum RightToLeft { No = 0, Yes = 1, Inherit = 2 }

  public enum ScrollEventType { SmallDecrement = 0, SmallIncrement = 1, LargeDecrement = 2, LargeIncrement = 3, ThumbTrack = 5, EndScroll = 8 }

  public enum ScrollOrientation { HorizontalScroll = 0, VerticalScroll = 1 }

  // Same order as Avalonia.Controls.TickPlacement.
  public enum TickStyle { None = 0, TopLeft = 1, BottomRight = 2, Both = 3 }
}
