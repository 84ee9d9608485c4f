// A plain stand-in for the namespaces Boo.Lang and UnityScript.Lang, which dumperscript.cs names
// in its using lines and uses nothing from. Each holds one empty type so that it exists.
namespace Boo.Lang
{
    public static class BooLang
    {
    }
}

namespace UnityScript.Lang
{
    public static class UnityScriptLang
    {
    }
}
