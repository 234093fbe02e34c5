using System.Reflection;
using MaybeBuilding;

namespace CWNotify
{
	// The product facts that the build file sets on the assembly.
	public static class Resources
	{
		public static string productName => ReflectionCache.ExecutingAssembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
		/// <summary>
		/// Version.ToString gives all four parts, such as 1.0.0.0.
		/// </summary>
		public static string version => ReflectionCache.ExecutingAssemblyName.Version.ToString();
		public static string copyright => ReflectionCache.ExecutingAssembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
		public static string company => ReflectionCache.ExecutingAssembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
	}
}
