// Stand-in for Mono.Android's Java.Interop.TypeManager as generated bindings call it: a binding hands
// over lookups from its Java package names to managed types, and reads its "javaName:managedName" tables.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static partial class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packageLookups = new Dictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            if (packages == null)
                throw new ArgumentNullException(nameof(packages));
            if (lookups == null)
                throw new ArgumentNullException(nameof(lookups));
            if (packages.Length != lookups.Length)
                throw new ArgumentException("packages and lookups must have the same length.", nameof(lookups));
            lock (packageLookups) {
                for (int i = 0; i < packages.Length; i++)
                    packageLookups[packages[i]] = lookups[i];
            }
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            if (mappings == null)
                return null;
            // Scans every entry in order, so the table need not be sorted, unlike Mono.Android's
            // binary search; for "a/B", the entry "a/B:X.B" gives "X.B".
            foreach (var mapping in mappings) {
                if (mapping.Length > javaType.Length && mapping[javaType.Length] == ':'
                        && mapping.StartsWith(javaType, StringComparison.Ordinal))
                    return mapping.Substring(javaType.Length + 1);
            }
            return null;
        }
    }
}
