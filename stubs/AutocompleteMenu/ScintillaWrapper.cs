// Stand-in for the AutocompleteMenu library's wrapper of a ScintillaNET control (not served here):
// it hands the editor to the completion menu.
using ScintillaNET;

public class ScintillaWrapper
{
    internal readonly Scintilla Target;

    public ScintillaWrapper(Scintilla target)
    {
        Target = target;
    }
}
