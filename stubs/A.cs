// Stand-in for the hidden-string helper: decodes nothing, gives a placeholder.
namespace A
{
	internal static class c9bfd01f3d3a5e56a11cc7183259b410f
	{
		internal static string c1b481b4b77c4a78689afe3bd4ab37950(int id)
		{
			return "[" + id + "]";
		}
	}
}
