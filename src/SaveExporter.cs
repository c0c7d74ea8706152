/*
 * Turns one Player into either a pipe-separated text report or an XML document, and reads such XML
 * back by handing each top-level node to ImportNode. Both exporters pull the same values through
 * static Get accessors and print fixed headline fields first. They then walk the public properties
 * of seven attribute objects by reflection, so adding a property to one of those types adds a
 * column or element without any change here. The XML path also writes a 64-bit history value and
 * then its lowest 32 bits, one per element. All three public operations report failure by
 * returning false with the exception in error rather than throwing, while Translate maps a few
 * fixed name spellings onto one form through a table built once in the static constructor.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using FMRTE_Framework.GameObjects;

#endregion

namespace App2
{
    internal static partial class SaveExporter
    {
        /// <summary>
        /// Exact-match lookup from name variants to their normal form; the default string comparer
        /// is case-sensitive, so a lower-case variant is not matched.
        /// </summary>
        private static Dictionary<string, string> translations;

        /// <summary>
        /// Runs once before the first use of the class, so Translate always sees the full table.
        /// Add throws on a repeated key, so each variant may appear only once.
        /// </summary>
        static SaveExporter()
        {
            translations = new Dictionary<string, string>();
            translations.Add("Khiliani", "The A");
            translations.Add("The A.", "The A");
            // The trailing space is part of the key; only a name with exactly one trailing space
            // after "The A" is matched.
            translations.Add("The A ", "The A");
        }

        /// <summary>
        /// Writes the report line by line straight to path, creating or overwriting the file as
        /// soon as the StreamWriter opens. Returns true with error null when every section was
        /// written. Any exception is caught, stored in error and turned into false.
        /// </summary>
        internal static bool ExportTextReport(this Player player,
            string path, out Exception error)
        {
            var success = 1 == 1;
            try
            {
                error = null;
                var writer = new StreamWriter(path);
                writer.WriteLine("Dynasty Information");
                writer.WriteLine("############################################");
                // Odd slots hold the " | " separators and even slots the values; string.Concat
                // turns a null slot into an empty string, so a missing value leaves two separators
                // side by side.
                var summary = ObjectArrayFactory.CreateObjectArray(25);
                summary[0] = FullNameReader.Get(player);
                summary[1] = " | ";
                summary[2] = RecordIdAndUriEscaper.Get(player);
                summary[3] = " | ";
                summary[4] = NationAndClubNameReader.Get(PersonNationReader.Get(player));
                summary[5] = " | ";
                summary[6] = PersonBirthDateReader.Get(player).ToShortDateString();
                summary[7] = " | ";
                summary[8] = ExportFirstNameReader.Get(player);
                summary[9] = " | ";
                summary[10] = ExportSecondNameReader.Get(player);
                summary[11] = " | ";
                summary[12] = PlayerTeamIdReader.Get(player);
                // The formatted result is appended right after the value in slot 12 with no
                // separator, so the two read as one field; slots 15 and 16 repeat the same
                // pattern.
                summary[13] = CurrencyHelper.FormatValue(IntConstants.Get(60988) != 0);
                summary[14] = " | ";
                summary[15] = PlayerLocIdReader.Get(player);
                summary[16] = CurrencyHelper.FormatValue(IntConstants.Get(61004) != 0);
                summary[17] = " | ";
                summary[18] = SalaryRatAndStaffByteReader.Get(player);
                summary[19] = " | ";
                summary[20] = RatingFormAndStaffByteAltReader.Get(player);
                summary[21] = " | ";
                summary[22] = ExportCommonNameReader.Get(player);
                summary[23] = " | ";
                summary[24] = PersonLanguageCountReader.Get(player);
                writer.WriteLine(string.Concat(summary));
                writer.WriteLine("");
                writer.WriteLine("Individual Rulers");
                writer.WriteLine("############################################");
                // The XML export writes these two values as Memory and Fame. Example: Fame 45 and
                // Memory 120 give the line "45 | 120 | 75".
                var difference = PotentialAbilityValueReader.Get(player) - PlayerAgeReader.Get(player);
                var totals = ObjectArrayFactory.CreateObjectArray(5);
                totals[0] = PlayerAgeReader.Get(player);
                totals[1] = " | ";
                totals[2] = PotentialAbilityValueReader.Get(player);
                totals[3] = " | ";
                totals[4] = difference;
                writer.WriteLine(string.Concat(totals));
                writer.WriteLine("");
                writer.WriteLine("Summary");
                writer.WriteLine("############################################");
                var ranking = ObjectArrayFactory.CreateObjectArray(5);
                ranking[0] = PlayerRecLevelReader.Get(player);
                ranking[1] = " | ";
                ranking[2] = PlayerForTypeReader.Get(player);
                ranking[3] = " | ";
                ranking[4] = PlayerActiveLengthReader.Get(player);
                writer.WriteLine(string.Concat(ranking));
                // Each table below is two lines, property names and then values, built in the same
                // pass so the nth column of both lines belongs to the same property. Both lines
                // end in a trailing " | ".
                var values = new StringBuilder();
                var names = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("############################################");
                // Reflection on the runtime type means every public property of the returned
                // object is printed, including any added later; a null value prints as an empty
                // column.
                var type = GoalkeepingGroupOfPlayer.Get(player).GetType();
                var rulerProperties = type.GetProperties();
                for (var index = 0; index < rulerProperties.Length; index++)
                {
                    var property = rulerProperties[index];
                    // Calls GoalkeepingGroupOfPlayer.Get(player) again for each property rather than keeping
                    // one instance, so every getter reads from whatever that accessor returns at
                    // that moment.
                    values.Append(property.GetValue(GoalkeepingGroupOfPlayer.Get(player), null) + " | ");
                    names.Append(property.Name + " | ");
                }
                writer.WriteLine(names);
                writer.WriteLine(values);
                // Fresh builders for each section; without this reset the next table would repeat
                // every earlier column.
                values = new StringBuilder();
                names = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Related Memories");
                // Same two-line layout for the object from PlayerSkillList.Get; the remaining
                // sections repeat it for their own objects.
                type = PlayerSkillList.Get(player).GetType();
                var memoryProperties = type.GetProperties();
                for (var index = 0; index < memoryProperties.Length; index++)
                {
                    var property = memoryProperties[index];
                    values.Append(property.GetValue(PlayerSkillList.Get(player), null) + " | ");
                    names.Append(property.Name + " | ");
                }
                writer.WriteLine(names);
                writer.WriteLine(values);
                values = new StringBuilder();
                names = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Art of War");
                type = PlayerMentalAttributesReader.Get(player).GetType();
                var warProperties = type.GetProperties();
                for (var index = 0; index < warProperties.Length; index++)
                {
                    var property = warProperties[index];
                    values.Append(property.GetValue(PlayerMentalAttributesReader.Get(player), null) + " | ");
                    names.Append(property.Name + " | ");
                }
                writer.WriteLine(names);
                writer.WriteLine(values);
                values = new StringBuilder();
                names = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Character");
                type = PhysicalGroupOfPlayer.Get(player).GetType();
                var characterProperties = type.GetProperties();
                for (var index = 0; index < characterProperties.Length; index++)
                {
                    var property = characterProperties[index];
                    values.Append(property.GetValue(PhysicalGroupOfPlayer.Get(player), null) + " | ");
                    names.Append(property.Name + " | ");
                }
                writer.WriteLine(names);
                writer.WriteLine(values);
                values = new StringBuilder();
                names = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Disposition");
                type = PlayerCityList.Get(player).GetType();
                var dispositionProperties = type.GetProperties();
                for (var index = 0; index < dispositionProperties.Length; index++)
                {
                    var property = dispositionProperties[index];
                    values.Append(property.GetValue(PlayerCityList.Get(player), null) + " | ");
                    names.Append(property.Name + " | ");
                }
                writer.WriteLine(names);
                writer.WriteLine(values);
                values = new StringBuilder();
                names = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Religion");
                type = PersonalityGroupOfPlayer.Get(player).GetType();
                var religionProperties = type.GetProperties();
                for (var index = 0; index < religionProperties.Length; index++)
                {
                    var property = religionProperties[index];
                    values.Append(property.GetValue(PersonalityGroupOfPlayer.Get(player), null) + " | ");
                    names.Append(property.Name + " | ");
                }
                writer.WriteLine(names);
                writer.WriteLine(values);
                values = new StringBuilder();
                names = new StringBuilder();
                writer.WriteLine("");
                writer.WriteLine("Behaviour");
                type = PositionsAndPlayerStaticCopy.Get(player).GetType();
                var behaviourProperties = type.GetProperties();
                for (var index = 0; index < behaviourProperties.Length; index++)
                {
                    var property = behaviourProperties[index];
                    values.Append(property.GetValue(PositionsAndPlayerStaticCopy.Get(player), null) + " | ");
                    names.Append(property.Name + " | ");
                }
                writer.WriteLine(names);
                writer.WriteLine(values);
                // Close flushes the buffered text to disk, and it is only reached when no section
                // threw.
                writer.Close();
                success = 1 == 1;
            }
            catch (Exception exception)
            {
                error = exception;
                success = 1 != 1;
            }
            return success;
        }

        /// <summary>
        /// Builds the whole XML tree in memory and writes it in one document.Save call at the end,
        /// so a failure before that leaves any existing file at path untouched. Success and failure
        /// are reported as in ExportTextReport. Every value is stored in a value attribute of its
        /// own element.
        /// </summary>
        internal static bool ExportXmlReport(this Player player,
            string path, out Exception error)
        {
            var success = 1 == 1;
            try
            {
                error = null;
                var document = new XmlDocument();
                // A plain element named xml with a version attribute, not an XML declaration. As
                // the first appended node it becomes the document root, so the saved file nests
                // Dynasty inside an xml element.
                var declaration = document.CreateElement("", "xml", "");
                declaration.SetAttribute("version", "1.0");
                document.AppendChild(declaration);
                XmlElement element;
                // Read after the append above, so root is that xml element.
                var root = document.DocumentElement;
                var dynasty = document.CreateElement("Dynasty");
                var section = document.CreateElement("Records");
                element = document.CreateElement("ExportDate");
                var exportDate = element;
                var attributeName = "value";
                // Only the first five slots are filled, and Concat skips the three null slots,
                // giving day/month/year with day first and no zero padding. The value comes from
                // GameEnvironment.BuildDate, not the current clock.
                var dateParts = ObjectArrayFactory.CreateObjectArray(8);
                dateParts[0] = GameEnvironment.BuildDate.Day;
                dateParts[1] = "/";
                dateParts[2] = GameEnvironment.BuildDate.Month;
                dateParts[3] = "/";
                dateParts[4] = GameEnvironment.BuildDate.Year;
                exportDate.SetAttribute(attributeName, string.Concat(dateParts));
                section.AppendChild(element);
                element = document.CreateElement("Id");
                element.SetAttribute("value", AppPaths.AssemblyVersion);
                section.AppendChild(element);
                element = document.CreateElement("Name");
                element.SetAttribute("value", FullNameReader.Get(player));
                section.AppendChild(element);
                element = document.CreateElement("ReignedFrom");
                // string.Concat on a single object gives its ToString text, or an empty string for
                // null, so SetAttribute never receives null. The same wrapper is used for each
                // field below.
                element.SetAttribute("value", string.Concat(RecordIdAndUriEscaper.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("ReignedTo");
                element.SetAttribute("value", string.Concat(RecordIdAndUriEscaper.Get(PersonNationReader.Get(player))));
                section.AppendChild(element);
                element = document.CreateElement("Began");
                // ToShortDateString follows the current culture, so the Began text differs between
                // machines with different regional settings, unlike ExportDate's fixed order.
                element.SetAttribute("value", PersonBirthDateReader.Get(player).ToShortDateString() ?? "");
                section.AppendChild(element);
                element = document.CreateElement("Link");
                element.SetAttribute("value", string.Concat(AgeAndCurrentAbilityReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("Ruler");
                element.SetAttribute("value", string.Concat(SalaryRatAndStaffByteReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("Nation");
                element.SetAttribute("value", string.Concat(RatingFormAndStaffByteAltReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("Founder");
                element.SetAttribute("value", string.Concat(ExportCommonNameReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("Speaker");
                element.SetAttribute("value", string.Concat(PersonLanguageCountReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("IsExtinct");
                element.SetAttribute("value", string.Concat(PlayerForTypeReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("Map");
                element.SetAttribute("value", string.Concat(PlayerRecLevelReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("Rank");
                element.SetAttribute("value", string.Concat(PlayerActiveLengthReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("Memory");
                element.SetAttribute("value", string.Concat(PotentialAbilityValueReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("Fame");
                element.SetAttribute("value", string.Concat(PlayerAgeReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("DynastyImage");
                element.SetAttribute("value", string.Concat(PlayerLocIdReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("ReignDescription");
                element.SetAttribute("value", string.Concat(ExportFirstNameReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("EndingSummary");
                element.SetAttribute("value", string.Concat(ExportSecondNameReader.Get(player)));
                section.AppendChild(element);
                element = document.CreateElement("PreferredRuler");
                var preferredRuler = element;
                var preferredName = "value";
                // Read from the same object that fills the Behaviour section further down; a null
                // result is stored as an empty attribute.
                var preferredValue = BestPositionName.Get(PositionsAndPlayerStaticCopy.Get(player));
                if (preferredValue == null)
                {
                    preferredValue = "";
                }
                preferredRuler.SetAttribute(preferredName, preferredValue);
                section.AppendChild(element);
                dynasty.AppendChild(section);
                section = document.CreateElement("Rulers");
                XmlElement group;
                // Each group element is named after the runtime type name of its object, so
                // renaming that type changes the XML tags an importer must recognise.
                var type = GoalkeepingGroupOfPlayer.Get(player).GetType();
                group = document.CreateElement(type.Name);
                var rulerProperties = type.GetProperties();
                for (var index = 0; index < rulerProperties.Length; index++)
                {
                    var property = rulerProperties[index];
                    // AllRulerBenefits is left out of every group, and all other public properties
                    // become one child element each, named after the property.
                    if (property.Name.Equals("AllRulerBenefits"))
                        continue;

                    element = document.CreateElement(property.Name);
                    element.SetAttribute("value", string.Concat(property.GetValue(GoalkeepingGroupOfPlayer.Get(player), null)));
                    group.AppendChild(element);
                }
                section.AppendChild(group);
                type = PlayerSkillList.Get(player).GetType();
                group = document.CreateElement(type.Name);
                var memoryProperties = type.GetProperties();
                for (var index = 0; index < memoryProperties.Length; index++)
                {
                    var property = memoryProperties[index];
                    if (property.Name.Equals("AllRulerBenefits"))
                        continue;

                    element = document.CreateElement(property.Name);
                    element.SetAttribute("value", string.Concat(property.GetValue(PlayerSkillList.Get(player), null)));
                    group.AppendChild(element);
                }
                section.AppendChild(group);
                type = PlayerMentalAttributesReader.Get(player).GetType();
                group = document.CreateElement(type.Name);
                var warProperties = type.GetProperties();
                for (var index = 0; index < warProperties.Length; index++)
                {
                    var property = warProperties[index];
                    if (property.Name.Equals("AllRulerBenefits"))
                        continue;

                    element = document.CreateElement(property.Name);
                    element.SetAttribute("value", string.Concat(property.GetValue(PlayerMentalAttributesReader.Get(player), null)));
                    group.AppendChild(element);
                }
                section.AppendChild(group);
                type = PhysicalGroupOfPlayer.Get(player).GetType();
                group = document.CreateElement(type.Name);
                var characterProperties = type.GetProperties();
                for (var index = 0; index < characterProperties.Length; index++)
                {
                    var property = characterProperties[index];
                    if (property.Name.Equals("AllRulerBenefits"))
                        continue;

                    element = document.CreateElement(property.Name);
                    element.SetAttribute("value", string.Concat(property.GetValue(PhysicalGroupOfPlayer.Get(player), null)));
                    group.AppendChild(element);
                }
                section.AppendChild(group);
                type = PlayerCityList.Get(player).GetType();
                group = document.CreateElement(type.Name);
                var dispositionProperties = type.GetProperties();
                for (var index = 0; index < dispositionProperties.Length; index++)
                {
                    var property = dispositionProperties[index];
                    if (property.Name.Equals("AllRulerBenefits"))
                        continue;

                    element = document.CreateElement(property.Name);
                    element.SetAttribute("value", string.Concat(property.GetValue(PlayerCityList.Get(player), null)));
                    group.AppendChild(element);
                }
                section.AppendChild(group);
                type = PersonalityGroupOfPlayer.Get(player).GetType();
                group = document.CreateElement(type.Name);
                var religionProperties = type.GetProperties();
                for (var index = 0; index < religionProperties.Length; index++)
                {
                    var property = religionProperties[index];
                    if (property.Name.Equals("AllRulerBenefits"))
                        continue;

                    element = document.CreateElement(property.Name);
                    element.SetAttribute("value", string.Concat(property.GetValue(PersonalityGroupOfPlayer.Get(player), null)));
                    group.AppendChild(element);
                }
                section.AppendChild(group);
                dynasty.AppendChild(section);
                // Unlike the Rulers groups, behaviour properties go directly under the Behaviour
                // section with no type-named wrapper element.
                section = document.CreateElement("Behaviour");
                type = PositionsAndPlayerStaticCopy.Get(player).GetType();
                var behaviourProperties = type.GetProperties();
                for (var index = 0; index < behaviourProperties.Length; index++)
                {
                    var property = behaviourProperties[index];
                    if (property.Name.Equals("AllRulerBenefits"))
                        continue;

                    element = document.CreateElement(property.Name);
                    element.SetAttribute("value", string.Concat(property.GetValue(PositionsAndPlayerStaticCopy.Get(player), null)));
                    section.AppendChild(element);
                }
                dynasty.AppendChild(section);
                section = document.CreateElement("History");
                // The full value is written first, then its lowest 32 bits one element each, named
                // b0 to b31.
                long history = PlayerUniqueIdReader.Get(player);
                element = document.CreateElement("History");
                element.SetAttribute("value", string.Concat(history));
                section.AppendChild(element);
                // BitConverter yields the eight bytes least significant first on Windows, and
                // BitArray numbers bits from the low bit of the first byte, so index n is bit n of
                // the value. Example: history 5 gives b0=1, b1=0, b2=1 and zeros for the rest.
                var historyBytes = BitConverter.GetBytes(history);
                var historyBits = new BitArray(historyBytes);
                for (var bit = 0; bit < 32; bit++)
                {
                    element = document.CreateElement("b" + bit);
                    // position is bit + 1 and is indexed back as position - 1, so each element
                    // reads exactly index bit. Bits 32 to 63 are never written as separate
                    // elements.
                    var position = bit + 1;
                    if (historyBits[position - 1])
                        element.SetAttribute("value", "1");
                    else element.SetAttribute("value", "0");
                    section.AppendChild(element);
                }
                dynasty.AppendChild(section);
                root.AppendChild(dynasty);
                document.Save(path);
                success = 1 == 1;
            }
            catch (Exception exception)
            {
                error = exception;
                success = 1 != 1;
            }
            return success;
        }

        /// <summary>
        /// Loads the XML at path and passes every direct child of the root element, in document
        /// order, to ImportNode. For a file written by ExportXmlReport, the root is the xml element
        /// and its only child is Dynasty. Nodes applied before an exception are not rolled back
        /// here; the exception is returned in error along with false.
        /// </summary>
        internal static bool ImportXmlReport(this Player player,
            string path, out Exception error)
        {
            var success = 1 == 1;
            try
            {
                error = null;
                var document = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities that the file
                // refers to.
                document.XmlResolver = null;
                document.Load(path);
                var root = document.DocumentElement;
                // Manual enumeration with a finally block that disposes the enumerator when it
                // supports IDisposable, the same steps a foreach loop takes.
                var enumerator = root.ChildNodes.GetEnumerator();
                try
                {
                    for (; enumerator.MoveNext();)
                    {
                        // Every child node, comment nodes included, is handed on; any filtering by
                        // node type is left to ImportNode.
                        var node = XmlNodeCaster.CastToXmlNode(enumerator.Current);
                        ImportNode(player, node);
                    }
                }
                finally
                {
                    var disposable = DisposableAs.AsDisposable(enumerator);
                    if (disposable != null)
                        disposable.Dispose();
                }
                success = 1 == 1;
            }
            catch (Exception exception)
            {
                error = exception;
                success = 1 != 1;
            }
            return success;
        }

        /// <summary>
        /// Returns the normal form when name is an exact key, otherwise name unchanged. Example:
        /// "The A." becomes "The A", while "The A" itself is returned as is. A null name makes
        /// TryGetValue throw ArgumentNullException.
        /// </summary>
        internal static string Translate(string name)
        {
            var translation = string.Empty;
            if (!translations.TryGetValue(name, out translation))
                return name;
            else return translation;
        }

        /// <summary>
        /// Holds one nation id so that Matches can test nations against it.
        /// </summary>
        private sealed class NationFilter
        {
            /// <summary>
            /// Stays 0 until the caller sets it.
            /// </summary>
            public int nationId;

            public NationFilter() { }

            /// <summary>
            /// True only when RecordIdAndUriEscaper.Get for the nation equals nationId; the same
            /// accessor supplies the second summary field of the text report.
            /// </summary>
            internal bool Matches(Nation nation) { return RecordIdAndUriEscaper.Get(nation) == nationId; }
        }
    }
}
