/*
 * Returns an assembly's exported types without throwing. A FileNotFoundException or
 * NotSupportedException gives an empty array. A ReflectionTypeLoadException gives the types that
 * did load, with the null entries for failed types filtered out.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace TinyIoC {

  internal static class AssemblyExtensions {
    public static Type[] SafeGetTypes (this Assembly assembly)
    {
      try {
        return assembly.ExportedTypes.ToArray ();
      } catch (FileNotFoundException) {
        return new Type[0];
      } catch (NotSupportedException) {
        return new Type[0];
      } catch (ReflectionTypeLoadException e) {
        return e.Types.Where (t => t != null).ToArray ();
      }
    }
  }
}
