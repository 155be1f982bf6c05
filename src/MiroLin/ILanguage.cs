/*
 * Lua-backed lookups that return a resource name for a text type and the content for an original
 * string.
 */
namespace MiroLin
{
    [XLua.CSharpCallLua]
    public interface ILanguage
    {
        string GetLanguageResName(int text_type);

        string GetLanguageContent(string origal_conent);
    }
}
