// Stand-in for the MEC coroutine plug-in: the scripts only import its namespace.
namespace MEC
{
	// A namespace needs a type to exist for the scripts' using directive.
	internal static class Timing { }
}

// Stand-in for the engine's UI namespace: the scripts only import it.
namespace UnityEngine.UI
{
	internal static class Graphic { }
}
