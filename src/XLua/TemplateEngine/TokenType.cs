/*
 * Template token kinds: code, eval and literal text.
 */
namespace XLua.TemplateEngine
{
    public enum TokenType
    {
        Code,
        Eval,
        Text
    }
}
