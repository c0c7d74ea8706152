	/*
	 * Reads a generator configuration from an XML file into shared static fields, and draws random
	 * rating values from a probability set. Initialize runs LoadSettings, which picks a file path,
	 * deserializes it, may run ApplyDefaultConfiguration, then replaces the three probability sets
	 * and rebuilds the two position-keyed list dictionaries. Any exception during loading sends
	 * control to Load30DefaultConfigurations, which writes byte thresholds into the existing
	 * Backup and Main sets, and the error is then logged. PickPosition compares one random draw
	 * with the thresholds of a given set to choose a range. All state is static, so until
	 * LoadSettings runs the fields hold freshly constructed objects and empty dictionaries.
	 */
	using log4net;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;
	using FMRTE_Framework;
	using FMRTE_Framework.GameObjects;
	using FMRTE_Framework.WonderKid_Generator;


	namespace App2
	{
		/// <summary>
		/// Holds the wonderkid generator configuration: probabilities and attributes per position.
		/// </summary>
		internal static partial class GeneratorConfig
		{
			#region Private/Protected Properties

			/// <summary>
			/// Random generator.
			/// </summary>
			private static Random random = new Random();

			/// <summary>
			/// Wonderkid probabilities.
			/// </summary>
			public static GeneratorProbability ReserveProbabilities = new GeneratorProbability();

			// <summary>
			// Wonderkid probabilities.
			// </summary>
		    public static GeneratorProbability BackupProbabilities = new GeneratorProbability();

            /// <summary>
            /// Wonderkid probabilities.
            /// </summary>
            public static GeneratorProbability MainProbabilities = new GeneratorProbability();


			/// <summary>
			/// Both dictionaries start empty and are filled only by LoadSettings, which clears them
			/// and then adds twelve lists each, keyed by positions cast from constants.
			/// </summary>
			public static Dictionary<EnumPlayerGeneralPositions, List<string>> PrimaryNamePools = new Dictionary<EnumPlayerGeneralPositions, List<string>>();
            public static Dictionary<EnumPlayerGeneralPositions, List<string>> SecondaryNamePools = new Dictionary<EnumPlayerGeneralPositions, List<string>>();


			/// <summary>
			/// These seven values are set once from constants when the class is first used;
			/// ApplyDefaultWeights overwrites all of them with a second block of constants.
			/// </summary>
			private static int acceleration = IntConstants.Get(22264);
			private static int composure    = IntConstants.Get(22268);
			private static int concentration = IntConstants.Get(22272);
            private static int positioning   = IntConstants.Get(22276);
            private static int handling = IntConstants.Get(22280);
            private static int rushingOut = IntConstants.Get(22284);
            private static int oneOnOnes = IntConstants.Get(22288);

			#endregion

			#region Public Methods

			/// <summary>
			/// Loads the generator settings.
			/// </summary>
			public static void Initialize() {
				// Gives callers a single entry point; all of the work happens in LoadSettings.
				LoadSettings();
			}

			/// <summary>
			/// Each field gets its own constant, and no field depends on another, so the order of
			/// these assignments does not matter.
			/// </summary>
			public static void ApplyDefaultWeights() {
				acceleration = IntConstants.Get(21540);
				composure    = IntConstants.Get(21544);
				concentration = IntConstants.Get(21548);
				positioning   = IntConstants.Get(21552);
				handling = IntConstants.Get(21556);
                rushingOut = IntConstants.Get(21560);
				oneOnOnes =  IntConstants.Get(21564);

			}

			/// <summary>
			/// Resets the attribute weights to their defaults.
			/// </summary>
			/// <param name="generatorProbability"></param>
			/// <param name="currentModelVersion"></param>
			public static void ComputeWeights(GeneratorProbability generatorProbability,int currentModelVersion) {
				ApplyDefaultWeights();
				
			}
			


			/// <summary>
			/// Get a random value within the range picked by the probabilities.
			/// </summary>
			/// <param name="generatorProbability">Probability of the player to be in each range.</param>
			public static byte PickPosition(GeneratorProbability generatorProbability) {
				// Random.Next includes the lower bound and excludes the upper one. The thresholds
				// act as cumulative limits checked in order, and the first one above the draw
				// wins; for example, with limits 10 and 30, a draw of 25 fails the first test and
				// takes the second range.
				int randomNumber = random.Next(IntConstants.Get(21616), IntConstants.Get(21620));

				// Each threshold must be at least the one before it; a band whose threshold is not
				// above the previous one can never be chosen.
				if (randomNumber < ThresholdBand1.Invoke(generatorProbability)) {
					// The cast to byte keeps only the low eight bits, so each range has to stay
					// within 0 to 255 to come out unchanged.
					return (byte)random.Next(IntConstants.Get(21624), IntConstants.Get(21628));
				} else if (randomNumber < ThresholdBand2.Invoke(generatorProbability)) {
					return (byte)random.Next(IntConstants.Get(21632), IntConstants.Get(21636));
				} else if (randomNumber < ThresholdBand3.Invoke(generatorProbability)) {
					return (byte)random.Next(IntConstants.Get(21640), IntConstants.Get(21644));
				} else if (randomNumber < ThresholdBand4.Invoke(generatorProbability)) {
					return (byte)random.Next(IntConstants.Get(21648), IntConstants.Get(21652));
				} else if (randomNumber < ThresholdBand5.Invoke(generatorProbability)) {
					return (byte)random.Next(IntConstants.Get(21656), IntConstants.Get(21660));
				} else if (randomNumber < ThresholdBand6.Invoke(generatorProbability)) {
					// A draw at or above every threshold falls through to a fixed constant instead
					// of a random value.
					return (byte)random.Next(IntConstants.Get(21664), IntConstants.Get(21668));
				}
				else
					return (byte)IntConstants.Get(21672);

			}

			/// <summary>
			/// Load the wonder kids probability.
			/// </summary>
			public static void LoadSettings() {
				// Every failure below, whether a missing file, bad XML or a duplicate key, ends in
				// the catch, which loads defaults and logs the error.
				try {
					bool takeWonderKidFromDefaults = IntConstants.Get(22108) != 0;

					XmlSerializer deserializerWonderKidGenerator = new XmlSerializer(typeof(WonderKidXMLFormat));
					// SafeBaseDirectory is tried first; when the File.Exists result, taken as 0 or
					// 1, equals the constant, the path switches to AppBaseDirectory and the flag
					// is set again.
					string fileName = Path.Combine(AppPaths.SafeBaseDirectory, StringTable.Get(16243), StringTable.Get(16280));
					if ((File.Exists(fileName) ? 1 : 0) == IntConstants.Get(22112)) {

						takeWonderKidFromDefaults = IntConstants.Get(22116) != 0;

						// This second path is not checked for existence, so if it is missing the
						// StreamReader throws and the catch loads the defaults.
						fileName = Path.Combine(AppPaths.AppBaseDirectory, StringTable.Get(16243), StringTable.Get(16280));

					}
					WonderKidXMLFormat wonderKidXMLFormat;
				    
					// The reader settings prohibit DTDs and set no resolver, so a document with a
					// DOCTYPE fails with an XmlException and no external resource is fetched.
					using (TextReader textReader = new StreamReader(fileName))
					using (XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })) {
						// XmlSerializer throws InvalidOperationException when the XML does not
						// match WonderKidXMLFormat, and that exception is caught below.
						wonderKidXMLFormat = (WonderKidXMLFormat)deserializerWonderKidGenerator.Deserialize(xmlReader);
						textReader.Close();
					}

					// ApplyDefaultConfiguration runs before the three probability sets below are
					// replaced.
					if (takeWonderKidFromDefaults)
						ApplyDefaultConfiguration();

					//Assign so we can use the static wonder kid generator
					MainProbabilities = MainProbabilitiesReader.Invoke(wonderKidXMLFormat);
					// Each set is read from the deserialized object by its own accessor;
					// MainProbabilities was assigned on the line above.
					BackupProbabilities = ProbabilityReaderB.Invoke(wonderKidXMLFormat);
                    ReserveProbabilities = ReserveProbabilitiesReader.Invoke(wonderKidXMLFormat);

					// Dictionary.Add throws on a key that is already present, so both dictionaries
					// are cleared first so that LoadSettings can run again.
					PrimaryNamePools.Clear();
                  
					SecondaryNamePools.Clear();

					// Twelve entries are added, each keyed by a position cast from its own
					// constant; if two constants gave the same position, Add would throw and the
					// defaults would be loaded instead.
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22120), PrimaryListReader1.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22124), PrimaryListReader2.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22128), PrimaryListReader3.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22132), PrimaryListReader4.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22136), PrimaryListReader5.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22140), PrimaryListReader6.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22144), PrimaryListReader7.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22148), PrimaryListReader8.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22152), PrimaryListReader9.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22156), PrimaryListReader10.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22160), PrimaryListReader11.Invoke(wonderKidXMLFormat));
					PrimaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22164), PrimaryListReader12.Invoke(wonderKidXMLFormat));

                    // The secondary dictionary is filled in the same way, with twelve more
                    // constants and accessors.
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22168), SecondaryListReader1.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22172), SecondaryListReader2.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22176), SecondaryListReader3.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22180), SecondaryListReader4.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22184), SecondaryListReader5.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22188), SecondaryListReader6.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22192), SecondaryListReader7.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22196), SecondaryListReader8.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22200), SecondaryListReader9.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22204), SecondaryListReader10.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22208), SecondaryListReader11.Invoke(wonderKidXMLFormat));
                    SecondaryNamePools.Add((EnumPlayerGeneralPositions)IntConstants.Get(22212), SecondaryListReader12.Invoke(wonderKidXMLFormat));


				} catch (Exception ex) {
					// Load30DefaultConfigurations discards its own exceptions, so the logging call
					// after it always runs.
					Load30DefaultConfigurations();
					LoggingConfigurator.ReportLogger.Error(ex);
				}
			}

			#endregion

			#region Private Methods

			/// <summary>
			/// Load the default configurations.
			/// </summary>
			private static void Load30DefaultConfigurations() {
				// Six setters each write one byte constant into BackupProbabilities;
				// ReserveProbabilities is not written here.
				try {
					ThresholdBand1Setter.Invoke(BackupProbabilities, (byte)IntConstants.Get(22216));
					ThresholdBand2Setter.Invoke(BackupProbabilities, (byte)IntConstants.Get(22220));
					ThresholdBand3Setter.Invoke(BackupProbabilities, (byte)IntConstants.Get(22224));
					ThresholdBand4Setter.Invoke(BackupProbabilities, (byte)IntConstants.Get(22228));
					ThresholdBand5Setter.Invoke(BackupProbabilities, (byte)IntConstants.Get(22232));
					ThresholdBand6Setter.Invoke(BackupProbabilities, (byte)IntConstants.Get(22236));

					// The same six setters, in the same order, write a second block of constants
					// into MainProbabilities.
					ThresholdBand1Setter.Invoke(MainProbabilities, (byte)IntConstants.Get(22240));
					ThresholdBand2Setter.Invoke(MainProbabilities, (byte)IntConstants.Get(22244));
					ThresholdBand3Setter.Invoke(MainProbabilities, (byte)IntConstants.Get(22248));
					ThresholdBand4Setter.Invoke(MainProbabilities, (byte)IntConstants.Get(22252));
					ThresholdBand5Setter.Invoke(MainProbabilities, (byte)IntConstants.Get(22256));
					ThresholdBand6Setter.Invoke(MainProbabilities, (byte)IntConstants.Get(22260));

					// ApplyDefaultConfiguration runs only after both sets have been written.
					ApplyDefaultConfiguration();

				} catch (Exception) {
				}
			}

			#endregion

		}
	}
