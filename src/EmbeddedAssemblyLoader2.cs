/*
 * Unpacks embedded libraries when the program starts and supplies them when the runtime cannot
 * find them. Initialize decodes a packed list of names, writes some listed resources beside the
 * executing assembly and records the rest in s_assemblyMap, then hooks AssemblyResolve. On each
 * failed load, CurrentDomain_AssemblyResolve matches the requested name against the map with
 * CompareFolders and loads the resource bytes, with optional symbol bytes. If in-memory loading
 * throws, it writes the bytes to a temp folder and loads from there. Results are cached in
 * t_assemblies, and that table also serves as the lock.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace App2
{
	internal sealed class EmbeddedAssemblyLoader2
	{
		private static readonly Hashtable t_assemblies = new Hashtable();
		/// <summary>
		/// Maps each listed name to the manifest resource that holds its bytes; Initialize fills it
		/// and the resolver only reads it.
		/// </summary>
		private static readonly Hashtable s_assemblyMap = new Hashtable();

		internal static void Initialize()
		{
			// Each character is stored bit-inverted, and the loop below restores it with ~; the
			// result is a separator-delimited list read as fixed-size groups of fields.
			string packedList = "ﾽﾐﾊﾑﾜﾆﾼﾞﾌﾋﾓﾚ\uFFD1ﾼﾍﾆﾏﾋﾐￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎ\uFFD1\uFFC8\uFFD1ￋￎￎￋ\uFFD1\uFFC9ￌ\uFFC8ￊￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂￏﾚￆￆￌ\uFFC8ￊﾚￊￋ\uFFC8\uFFC9ￆￆￋￍﾟﾺﾾ\uFFC9ﾫﾦﾅﾦﾖﾔﾰﾯﾍﾑﾼￊￌﾩﾌￔﾶﾐﾈￂￂ";
			char[] packedChars = packedList.ToCharArray();
			for (int i = IntConstants.Get(119735); i < packedChars.Length; i += IntConstants.Get(119739)) packedChars[i] = ((char)~packedChars[i]);
			packedList = new string(packedChars);
			char[] separators = new char[IntConstants.Get(119743)];
			separators[IntConstants.Get(119747)] = (char)IntConstants.Get(119751);
			string[] fields = packedList.Split(separators);
			// A list shorter than one group leaves the map empty, but the resolve handler is still
			// attached.
			if (fields != null && fields.Length >= IntConstants.Get(119755))
			{
				// Groups whose field starts with the StringTable prefix are files to extract;
				// every other group only adds a name-to-resource entry.
				for (int i = IntConstants.Get(119759); i < fields.Length; i += IntConstants.Get(119823)) if (fields[i + IntConstants.Get(119763)].StartsWith(StringTable.Get(189085)))
				{
					try
					{
						// The expected file size is parsed from the start of a field, up to a
						// marker character; a malformed field throws and that group is skipped by
						// the empty catch.
						int sizeEnd = fields[i + IntConstants.Get(119767)].IndexOf((char)IntConstants.Get(119771), IntConstants.Get(119775));
						int expectedSize = int.Parse(fields[i + IntConstants.Get(119779)].Substring(IntConstants.Get(119783), sizeEnd - IntConstants.Get(119787)), CultureInfo.InvariantCulture);
						System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
						string filePath = Path.Combine(Path.GetDirectoryName(executingAssembly.Location), fields[i]);
						// Rewriting only when the file is missing or its length differs keeps
						// repeated starts from rewriting identical files.
						if (!File.Exists(filePath) || new FileInfo(filePath).Length != expectedSize)
						{
							string[] resourceNames = executingAssembly.GetManifestResourceNames();
							for (int j = IntConstants.Get(119791); j < resourceNames.Length; j += IntConstants.Get(119815))
							{
								string resourceName = resourceNames[j];
								if (string.Equals(resourceName, fields[i + IntConstants.Get(119795)], StringComparison.Ordinal))
								{
									Stream resourceStream = executingAssembly.GetManifestResourceStream(resourceName);
									byte[] bytes = StreamHelper.ReadAllBytes(IntConstants.Get(119799), resourceStream);
									FileStream stream = new FileStream(filePath, (FileMode)IntConstants.Get(119803), (FileAccess)IntConstants.Get(119807));
									try
									{
										stream.Write(bytes, IntConstants.Get(119811), bytes.Length);
									}
									finally
									{
										if (stream != null) stream.Dispose();
									}
									resourceStream.Close();
								}
							}
						}
					}
					catch (Exception)
					{
					}
				} else s_assemblyMap[fields[i]] = fields[i + IntConstants.Get(119819)];
			}
			// Attached last, so the map is complete before any resolve request can read it.
			System.AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
		}

		/// <summary>
		/// Writes to a subfolder of the temp path named after the resource, so different resources
		/// never share a folder. An existing file of the same length is reused without comparing
		/// its content.
		/// </summary>
		private static string WriteAssemblyToDisk(byte[] assemblyData, string subFolder, string assemblyName, string extension)
		{
			subFolder = Path.Combine(Path.GetTempPath(), subFolder);
			string path = Path.Combine(subFolder, string.Concat(assemblyName, extension));
			if (!File.Exists(path) || assemblyData.Length != new FileInfo(path).Length)
			{
				Directory.CreateDirectory(subFolder);
				FileStream stream = new FileStream(path, (FileMode)IntConstants.Get(119827), (FileAccess)IntConstants.Get(119831));
				stream.Write(assemblyData, IntConstants.Get(119835), assemblyData.Length);
				stream.Close();
			}
			return path;
		}

		/// <summary>
		/// Splits both names on the same constant character and trims each part. Every part of
		/// folder1 must have an equal part in folder2, so part order does not matter. The results
		/// for a missing part, full coverage and an exception each come from constants.
		/// </summary>
		private static bool CompareFolders(string folder1, string folder2)
		{
			try
			{
				char[] separators1 = new char[IntConstants.Get(119839)];
				separators1[IntConstants.Get(119843)] = (char)IntConstants.Get(119847);
				string[] parts1 = folder1.Split(separators1);
				char[] separators2 = new char[IntConstants.Get(119851)];
				separators2[IntConstants.Get(119855)] = (char)IntConstants.Get(119859);
				string[] parts2 = folder2.Split(separators2);
				for (int i = IntConstants.Get(119863); i < parts1.Length; i += IntConstants.Get(119867)) parts1[i] = parts1[i].Trim();
				for (int i = IntConstants.Get(119871); i < parts2.Length; i += IntConstants.Get(119875)) parts2[i] = parts2[i].Trim();
				for (int i = IntConstants.Get(119879); i < parts1.Length; i += IntConstants.Get(119907))
				{
					string part = parts1[i];
					bool found = IntConstants.Get(119883) != 0;
					for (int j = IntConstants.Get(119887); j < parts2.Length; j += IntConstants.Get(119899)) if (string.Equals(part, parts2[j], (StringComparison)IntConstants.Get(119891)))
						{
							found = IntConstants.Get(119895) != 0;
							break;
						}
					if (!found)
					{
						return IntConstants.Get(119903) != 0;
					}
				}
				return IntConstants.Get(119911) != 0;
			}
			catch (Exception)
			{
			}
			return IntConstants.Get(119915) != 0;
		}

		private static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			lock (t_assemblies)
			{
				Assembly assembly = NoResolvedAssembly.Current;
				string requestedName = args.Name;
				string resourceName = string.Empty;
				// The first map key that matches wins; a cached assembly returns at once,
				// otherwise its resource name is kept for loading.
				foreach (object key in s_assemblyMap.Keys)
				{
					string mapName = ((string)(key));
					if (CompareFolders(requestedName, mapName))
					{
						assembly = ((Assembly)(t_assemblies[requestedName]));
						if (assembly != null)
						{
							return assembly;
						}
						else
						{
							resourceName = ((string)(s_assemblyMap[mapName]));
							break;
						}
					}
				}
				// No match means the name is not embedded, and the default from
				// NoResolvedAssembly.Current is returned.
				if (resourceName.Length == 0) return NoResolvedAssembly.Current;
				System.Reflection.Assembly executingAssembly = Assembly.GetExecutingAssembly();
				string[] resourceNames = executingAssembly.GetManifestResourceNames();
				for (int i = IntConstants.Get(119919); i < resourceNames.Length; i += IntConstants.Get(119951))
				{
					string name = resourceNames[i];
					if (string.Equals(name, resourceName, StringComparison.Ordinal))
					{
						Stream stream = executingAssembly.GetManifestResourceStream(name);
						byte[] assemblyBytes = StreamHelper.ReadAllBytes(IntConstants.Get(119923), stream);
						byte[] symbolBytes = NullByteArray.Value;
						try
						{
							// Symbol bytes come from a second resource named after the first plus
							// a suffix; if none exists, the NullByteArray value stays in use.
							resourceName = string.Concat(resourceName, StringTable.Get(44267));
							string[] symbolResourceNames = executingAssembly.GetManifestResourceNames();
							for (int j = IntConstants.Get(119927); j < symbolResourceNames.Length; j += IntConstants.Get(119935))
							{
								string symbolName = symbolResourceNames[j];
								if (string.Equals(symbolName, resourceName, StringComparison.Ordinal))
								{
									Stream symbolStream = executingAssembly.GetManifestResourceStream(symbolName);
									symbolBytes = StreamHelper.ReadAllBytes(IntConstants.Get(119931), symbolStream);
								}
							}
						}
						catch (Exception)
						{
						}
						bool loadFromDisk = IntConstants.Get(119939) != 0;
						try
						{
							if (symbolBytes == null) assembly = Assembly.Load(assemblyBytes);
							else
							{
								try
								{
									// Loading with symbols can fail on bad symbol data, so it is
									// retried without them.
									assembly = Assembly.Load(assemblyBytes, symbolBytes);
								}
								catch (Exception)
								{
									assembly = Assembly.Load(assemblyBytes);
								}
							}
						}
						catch (System.IO.FileLoadException)
						{
							loadFromDisk = IntConstants.Get(119943) != 0;
						}
						catch (System.BadImageFormatException)
						{
							loadFromDisk = IntConstants.Get(119947) != 0;
						}
						// Only FileLoadException and BadImageFormatException lead to the disk
						// fallback; the library, plus any symbols next to it, is loaded from the
						// temp file.
						if (loadFromDisk)
						{
							string folderName = GetFolderName(requestedName);
							string assemblyPath = WriteAssemblyToDisk(assemblyBytes, resourceName, folderName, StringTable.Get(189088));
							if (symbolBytes != null)
							{
								string symbolPath = WriteAssemblyToDisk(symbolBytes, resourceName, folderName, StringTable.Get(189097));
							}
							assembly = Assembly.LoadFile(assemblyPath);
						}
						// Cached under the requested full name.
						t_assemblies[requestedName] = assembly;
						return assembly;
					}
				}
				return NoResolvedAssembly.Current;
			}
		}

		private static string GetFolderName(string fullName)
		{
			// Cuts the name at the first constant marker character; when the marker is absent the
			// whole name is used.
			int markerIndex = fullName.IndexOf((char)IntConstants.Get(119955));
			if (markerIndex >= IntConstants.Get(119959)) fullName = fullName.Substring(IntConstants.Get(119963), markerIndex);
			return fullName;
		}
	}
}
