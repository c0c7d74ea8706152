/*
 * The wonderkid generator's file form. GeneratorProbability holds six cumulative thresholds, one
 * per rating band, that GeneratorConfig.PickPosition compares a draw with in order, and the
 * language details that the language page edits. WonderKidXMLFormat is the XML file that
 * GeneratorConfig reads and writes: the main, backup and reserve probability sets and, for each of
 * the twelve general positions, a primary and a secondary list of attribute names.
 */
using System.Collections.Generic;

namespace FMRTE_Framework.WonderKid_Generator
{
	public class GeneratorProbability
	{
		public byte Band1 { get; set; }

		public byte Band2 { get; set; }

		public byte Band3 { get; set; }

		public byte Band4 { get; set; }

		public byte Band5 { get; set; }

		public byte Band6 { get; set; }

		public LanguageDetails LangInfo { get; set; } = new LanguageDetails();

		public class LanguageDetails
		{
			public string LangName { get; set; }

			public string Author { get; set; }

			public string Version { get; set; }

			public string Contact { get; set; }

			public string Description { get; set; }
		}
	}

	public class WonderKidXMLFormat
	{
		public GeneratorProbability MainProbabilities { get; set; } = new GeneratorProbability();

		public GeneratorProbability BackupProbabilities { get; set; } = new GeneratorProbability();

		public GeneratorProbability ReserveProbabilities { get; set; } = new GeneratorProbability();

		public List<string> Primary1 { get; set; } = new List<string>();
		public List<string> Primary2 { get; set; } = new List<string>();
		public List<string> Primary3 { get; set; } = new List<string>();
		public List<string> Primary4 { get; set; } = new List<string>();
		public List<string> Primary5 { get; set; } = new List<string>();
		public List<string> Primary6 { get; set; } = new List<string>();
		public List<string> Primary7 { get; set; } = new List<string>();
		public List<string> Primary8 { get; set; } = new List<string>();
		public List<string> Primary9 { get; set; } = new List<string>();
		public List<string> Primary10 { get; set; } = new List<string>();
		public List<string> Primary11 { get; set; } = new List<string>();
		public List<string> Primary12 { get; set; } = new List<string>();

		public List<string> Secondary1 { get; set; } = new List<string>();
		public List<string> Secondary2 { get; set; } = new List<string>();
		public List<string> Secondary3 { get; set; } = new List<string>();
		public List<string> Secondary4 { get; set; } = new List<string>();
		public List<string> Secondary5 { get; set; } = new List<string>();
		public List<string> Secondary6 { get; set; } = new List<string>();
		public List<string> Secondary7 { get; set; } = new List<string>();
		public List<string> Secondary8 { get; set; } = new List<string>();
		public List<string> Secondary9 { get; set; } = new List<string>();
		public List<string> Secondary10 { get; set; } = new List<string>();
		public List<string> Secondary11 { get; set; } = new List<string>();
		public List<string> Secondary12 { get; set; } = new List<string>();
	}
}
