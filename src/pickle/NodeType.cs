/*
 * Names node kinds: file formats, folders, root, test plans, unknown and other.
 */
namespace pickle
{
    public enum NodeType
    {
        gherkin,
        php,
        json,
        yml,
        hmtl,
        other,
        folder,
        unknown,
        root,
        testPlans,
        testPlan,
        javascript
    }
}
