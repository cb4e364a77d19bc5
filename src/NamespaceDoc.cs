using System.Runtime.CompilerServices;


[assembly: InternalsVisibleTo("Shell.Net.Basename.Test")]
namespace Shell.NET.Basename {

	/// <summary>
	/// Strip directory and suffix from filenames.
	/// </summary>
	class NamespaceDoc {

	}
}
