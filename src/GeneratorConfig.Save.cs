	/*
	 * The rest of GeneratorConfig: writing the configuration back to the file LoadSettings reads
	 * first, and the default configuration that LoadSettings and the default loading run. Save
	 * keeps the three probability sets and, for each of the twelve position keys LoadSettings
	 * reads, the primary and secondary lists held under that key.
	 */
	using System.Collections.Generic;
	using System.IO;
	using System.Xml.Serialization;
	using FMRTE_Framework.GameObjects;
	using FMRTE_Framework.WonderKid_Generator;

	namespace App2
	{
		internal static partial class GeneratorConfig
		{
			/// <summary>
			/// The default configuration is the default attribute weights.
			/// </summary>
			private static void ApplyDefaultConfiguration() {
				ApplyDefaultWeights();
			}

			/// <summary>
			/// The language page's details are kept in the probability sets, so they are written
			/// with the rest of the configuration.
			/// </summary>
			public static void SaveLangList() {
				Save();
			}

			public static void Save() {
				WonderKidXMLFormat format = new WonderKidXMLFormat();
				format.MainProbabilities = MainProbabilities;
				format.BackupProbabilities = BackupProbabilities;
				format.ReserveProbabilities = ReserveProbabilities;

				format.Primary1 = Pool(PrimaryNamePools, 22120);
				format.Primary2 = Pool(PrimaryNamePools, 22124);
				format.Primary3 = Pool(PrimaryNamePools, 22128);
				format.Primary4 = Pool(PrimaryNamePools, 22132);
				format.Primary5 = Pool(PrimaryNamePools, 22136);
				format.Primary6 = Pool(PrimaryNamePools, 22140);
				format.Primary7 = Pool(PrimaryNamePools, 22144);
				format.Primary8 = Pool(PrimaryNamePools, 22148);
				format.Primary9 = Pool(PrimaryNamePools, 22152);
				format.Primary10 = Pool(PrimaryNamePools, 22156);
				format.Primary11 = Pool(PrimaryNamePools, 22160);
				format.Primary12 = Pool(PrimaryNamePools, 22164);

				format.Secondary1 = Pool(SecondaryNamePools, 22168);
				format.Secondary2 = Pool(SecondaryNamePools, 22172);
				format.Secondary3 = Pool(SecondaryNamePools, 22176);
				format.Secondary4 = Pool(SecondaryNamePools, 22180);
				format.Secondary5 = Pool(SecondaryNamePools, 22184);
				format.Secondary6 = Pool(SecondaryNamePools, 22188);
				format.Secondary7 = Pool(SecondaryNamePools, 22192);
				format.Secondary8 = Pool(SecondaryNamePools, 22196);
				format.Secondary9 = Pool(SecondaryNamePools, 22200);
				format.Secondary10 = Pool(SecondaryNamePools, 22204);
				format.Secondary11 = Pool(SecondaryNamePools, 22208);
				format.Secondary12 = Pool(SecondaryNamePools, 22212);

				string folder = Path.Combine(AppPaths.SafeBaseDirectory, StringTable.Get(16243));
				Directory.CreateDirectory(folder);
				using (StreamWriter writer = new StreamWriter(Path.Combine(folder, StringTable.Get(16280))))
					new XmlSerializer(typeof(WonderKidXMLFormat)).Serialize(writer, format);
			}

			/// <summary>
			/// The list kept under the position that LoadSettings casts from the same constant; a
			/// position with none gives an empty list.
			/// </summary>
			private static List<string> Pool(Dictionary<EnumPlayerGeneralPositions, List<string>> pools, int key) {
				List<string> list;
				return pools.TryGetValue((EnumPlayerGeneralPositions)IntConstants.Get(key), out list) ? list : new List<string>();
			}
		}
	}
