using ReaLTaiizor.Controls;

namespace SeedGen;

/// <summary>
/// A MetroListBox that keeps the arrow cursor over its items.
/// </summary>
public class ArrowCursorMetroListBox : MetroListBox
{
    public override Cursor Cursor
    {
        get => Cursors.Arrow;
        set => base.Cursor = Cursors.Arrow;
    }
}
