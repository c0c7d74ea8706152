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
			string r0 = "ﾽﾐﾊﾑﾜﾆﾼﾞﾌﾋﾓﾚ\uFFD1ﾼﾍﾆﾏﾋﾐￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎ\uFFD1\uFFC8\uFFD1ￋￎￎￋ\uFFD1\uFFC9ￌ\uFFC8ￊￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂￏﾚￆￆￌ\uFFC8ￊﾚￊￋ\uFFC8\uFFC9ￆￆￋￍﾟﾺﾾ\uFFC9ﾫﾦﾅﾦﾖﾔﾰﾯﾍﾑﾼￊￌﾩﾌￔﾶﾐﾈￂￂ";
			char[] r1 = r0.ToCharArray();
			for (int i0 = IntConstants.Get(119735); i0 < r1.Length; i0 += IntConstants.Get(119739)) r1[i0] = ((char)~r1[i0]);
			r0 = new string(r1);
			string r2 = r0;
			char[] separators = new char[IntConstants.Get(119743)];
			separators[IntConstants.Get(119747)] = (char)IntConstants.Get(119751);
			string[] r3 = r2.Split(separators);
			// A list shorter than one group leaves the map empty, but the resolve handler is still
			// attached.
			if (r3 != null && r3.Length >= IntConstants.Get(119755))
			{
				// Groups whose field starts with the StringTable prefix are files to extract;
				// every other group only adds a name-to-resource entry.
				for (int i0 = IntConstants.Get(119759); i0 < r3.Length; i0 += IntConstants.Get(119823)) if (r3[i0 + IntConstants.Get(119763)].StartsWith(StringTable.Get(189085)))
				{
					try
					{
						// The expected file size is parsed from the start of a field, up to a
						// marker character; a malformed field throws and that group is skipped by
						// the empty catch.
						int i1 = r3[i0 + IntConstants.Get(119767)].IndexOf((char)IntConstants.Get(119771), IntConstants.Get(119775));
						int i2 = int.Parse(r3[i0 + IntConstants.Get(119779)].Substring(IntConstants.Get(119783), i1 - IntConstants.Get(119787)), CultureInfo.InvariantCulture);
						System.Reflection.Assembly r5 = System.Reflection.Assembly.GetExecutingAssembly();
						string r6 = Path.Combine(Path.GetDirectoryName(r5.Location), r3[i0]);
						// Rewriting only when the file is missing or its length differs keeps
						// repeated starts from rewriting identical files.
						if (!File.Exists(r6) || new FileInfo(r6).Length != i2)
						{
							string[] r7 = r5.GetManifestResourceNames();
							for (int i3 = IntConstants.Get(119791); i3 < r7.Length; i3 += IntConstants.Get(119815))
							{
								string r8 = r7[i3];
								if (string.Equals(r8, r3[i0 + IntConstants.Get(119795)], StringComparison.Ordinal))
								{
									Stream r9 = r5.GetManifestResourceStream(r8);
									byte[] r10 = StreamHelper.ReadAllBytes(IntConstants.Get(119799), r9);
									FileStream stream = new FileStream(r6, (FileMode)IntConstants.Get(119803), (FileAccess)IntConstants.Get(119807));
									try
									{
										stream.Write(r10, IntConstants.Get(119811), r10.Length);
									}
									finally
									{
										if (stream != null) ((System.IDisposable)stream).Dispose();
									}
									r9.Close();
								}
							}
						}
					}
					catch (Exception)
					{
					}
				} else s_assemblyMap[r3[i0]] = r3[i0 + IntConstants.Get(119819)];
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
			string r0 = Path.Combine(subFolder, string.Concat(assemblyName, extension));
			if (!File.Exists(r0) || assemblyData.Length != new FileInfo(r0).Length)
			{
				Directory.CreateDirectory(subFolder);
				FileStream stream = new FileStream(r0, (FileMode)IntConstants.Get(119827), (FileAccess)IntConstants.Get(119831));
				stream.Write(assemblyData, IntConstants.Get(119835), assemblyData.Length);
				stream.Close();
			}
			return r0;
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
				char[] r13 = new char[IntConstants.Get(119839)];
				r13[IntConstants.Get(119843)] = (char)IntConstants.Get(119847);
				string[] r15 = folder1.Split(r13);
				char[] r14 = new char[IntConstants.Get(119851)];
				r14[IntConstants.Get(119855)] = (char)IntConstants.Get(119859);
				string[] r16 = folder2.Split(r14);
				for (int i0 = IntConstants.Get(119863); i0 < r15.Length; i0 += IntConstants.Get(119867)) r15[i0] = r15[i0].Trim();
				for (int i0 = IntConstants.Get(119871); i0 < r16.Length; i0 += IntConstants.Get(119875)) r16[i0] = r16[i0].Trim();
				string[] r17 = r15;
				for (int i0 = IntConstants.Get(119879); i0 < r17.Length; i0 += IntConstants.Get(119907))
				{
					string r18 = r17[i0];
					bool r19 = IntConstants.Get(119883) != 0;
					for (int i1 = IntConstants.Get(119887); i1 < r16.Length; i1 += IntConstants.Get(119899)) if (string.Equals(r18, r16[i1], (StringComparison)IntConstants.Get(119891)))
						{
							r19 = IntConstants.Get(119895) != 0;
							break;
						}
					if (!r19)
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
				Assembly r20 = AssemblyHolder.Current;
				string r21 = args.Name;
				string r22 = string.Empty;
				// The first map key that matches wins; a cached assembly returns at once,
				// otherwise its resource name is kept for loading.
				foreach (object r23 in s_assemblyMap.Keys)
				{
					string r24 = ((string)(r23));
					if (CompareFolders(r21, r24))
					{
						r20 = ((Assembly)(t_assemblies[r21]));
						if (r20 != null)
						{
							return r20;
						}
						else
						{
							r22 = ((string)(s_assemblyMap[r24]));
							break;
						}
					}
				}
				// No match means the name is not embedded, and the default from
				// AssemblyHolder.Current is returned.
				if (r22.Length == 0) return AssemblyHolder.Current;
				System.Reflection.Assembly r25 = Assembly.GetExecutingAssembly();
				string[] r26 = r25.GetManifestResourceNames();
				for (int i0 = IntConstants.Get(119919); i0 < r26.Length; i0 += IntConstants.Get(119951))
				{
					string r27 = r26[i0];
					if (string.Equals(r27, r22, StringComparison.Ordinal))
					{
						Stream r28 = r25.GetManifestResourceStream(r27);
						byte[] r29 = StreamHelper.ReadAllBytes(IntConstants.Get(119923), r28);
						byte[] r30 = ProgressHolder90.Value;
						try
						{
							// Symbol bytes come from a second resource named after the first plus
							// a suffix; if none exists, the ProgressHolder90 value stays in use.
							r22 = string.Concat(r22, StringTable.Get(44267));
							string[] r31 = r25.GetManifestResourceNames();
							for (int i1 = IntConstants.Get(119927); i1 < r31.Length; i1 += IntConstants.Get(119935))
							{
								string r32 = r31[i1];
								if (string.Equals(r32, r22, StringComparison.Ordinal))
								{
									Stream r33 = r25.GetManifestResourceStream(r32);
									r30 = StreamHelper.ReadAllBytes(IntConstants.Get(119931), r33);
								}
							}
						}
						catch (Exception)
						{
						}
						bool r34 = IntConstants.Get(119939) != 0;
						try
						{
							if (r30 == null) r20 = Assembly.Load(r29);
							else
							{
								try
								{
									// Loading with symbols can fail on bad symbol data, so it is
									// retried without them.
									r20 = Assembly.Load(r29, r30);
								}
								catch (Exception)
								{
									r20 = Assembly.Load(r29);
								}
							}
						}
						catch (System.IO.FileLoadException)
						{
							r34 = IntConstants.Get(119943) != 0;
						}
						catch (System.BadImageFormatException)
						{
							r34 = IntConstants.Get(119947) != 0;
						}
						// Only FileLoadException and BadImageFormatException lead to the disk
						// fallback; the library, plus any symbols next to it, is loaded from the
						// temp file.
						if (r34)
						{
							string r35 = GetFolderName(r21);
							string r36 = WriteAssemblyToDisk(r29, r22, r35, StringTable.Get(189088));
							if (r30 != null)
							{
								string r37 = WriteAssemblyToDisk(r30, r22, r35, StringTable.Get(189097));
							}
							r20 = Assembly.LoadFile(r36);
						}
						// Cached under the requested full name.
						t_assemblies[r21] = r20;
						return r20;
					}
				}
				return AssemblyHolder.Current;
			}
		}

		private static string GetFolderName(string fullName)
		{
			// Cuts the name at the first constant marker character; when the marker is absent the
			// whole name is used.
			int r38 = fullName.IndexOf((char)IntConstants.Get(119955));
			if (r38 >= IntConstants.Get(119959)) fullName = fullName.Substring(IntConstants.Get(119963), r38);
			return fullName;
		}
	}
}
