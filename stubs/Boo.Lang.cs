// Stand-in for Boo.Lang, the Boo language's runtime library: the scripts only name the namespace in
// using-directives, and a namespace exists in C# only with a type in it.
namespace Boo.Lang
{
	public static class Builtins { }
}
