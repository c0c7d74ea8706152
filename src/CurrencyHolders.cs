/*
 * Small members that the currency helper, the currency dialog, the settings page and the language
 * lookup call by name: the chosen currency (readied on first use), its symbol, the wage unit and
 * language the configuration keeps, the slot for a configuration that is not yet there, a
 * currency's parts as the currency dialog reads and sets them, the dialog's empty-currency marker,
 * the setters of a language file's details that the language selection page reads, and that
 * page's and the currency dialog's markup loading. TextFormatter's two-text Normalize is here too.
 */
using FMRTE_Core.Managers;
using FMRTE_Framework.Settings;

namespace App2
{
	internal sealed partial class TextFormatter
	{
		/// <summary>
		/// The text for a key in the chosen language, else the default text. A language is an XML
		/// file in the languages folder that the configuration's Language names (the settings page
		/// builds that path), and the language pages read only its header (name, author, version,
		/// contact, description); no code reads a text for a key from it, so the default text is
		/// what comes back.
		/// </summary>
		public static string Normalize(string key, string defaultText) => defaultText;
	}

	internal sealed class NoConfig
	{
		internal static Config Current;
	}

	/// <summary>
	/// The currency money is shown in: the one chosen; with none chosen, the first one kept; with
	/// none kept, one at the default rate is added and chosen.
	/// </summary>
	internal sealed class ActiveCurrencyResolver
	{
		internal static Currency Get(Config config)
		{
			if (config.Currency == null)
			{
				if (config.Currencies.Count == 0)
					config.Currencies.Add(new Currency { Value = CurrencyHelper.DefaultRate });
				config.Currency = config.Currencies[0];
			}
			return config.Currency;
		}
	}

	internal sealed class CurrencySymbolReader
	{
		internal static string Get(Currency currency) => currency.Symbol;

		internal static string Invoke(Currency currency) => currency.Symbol;
	}

	internal sealed class ConfigWageUnitReader
	{
		internal static EnumWages Get(Config config) => (EnumWages)config.WageUnit;

		internal static EnumWages Invoke(Config config) => (EnumWages)config.WageUnit;
	}

	internal sealed class ConfigLanguageReader
	{
		internal static string Invoke(Config config) => config.Language;
	}

	internal sealed class WindowInitializer
	{
		internal static void Initialize(LanguageSelectionWindow page) => page.InitializeComponent();
	}

	internal sealed class CurrencyEditDialogInitializer
	{
		internal static void Create(CurrencyEditDialog dialog) => dialog.InitializeComponent();
	}

	// A language file's details, each from its element's attribute: the name element is the one
	// the settings page's language box shows (the same text), the rest in the details' order.
	internal sealed class LanguageInfoFileNameSetter
	{
		internal static void Set(LanguageSelectionWindow.LanguageInfo info, string value) => info.FileName = value;
	}

	internal sealed class LanguageInfoNameSetter
	{
		internal static void Set(LanguageSelectionWindow.LanguageInfo info, string value) => info.LangName = value;
	}

	internal sealed class LanguageInfoAuthorSetter
	{
		internal static void Set(LanguageSelectionWindow.LanguageInfo info, string value) => info.Author = value;
	}

	internal sealed class LanguageVersionSetter
	{
		internal static void Set(LanguageSelectionWindow.LanguageInfo info, string value) => info.Version = value;
	}

	internal sealed class LanguageInfoContactSetter
	{
		internal static void Set(LanguageSelectionWindow.LanguageInfo info, string value) => info.Contact = value;
	}

	internal sealed class LanguageDescriptionSetter
	{
		internal static void Set(LanguageSelectionWindow.LanguageInfo info, string value) => info.Description = value;
	}

	internal sealed class CurrencyHolder
	{
		internal static Currency Value;
	}

	internal sealed class CurrencyFactory
	{
		internal static Currency Create() => new Currency();
	}

	internal sealed class CurrencyListAccessor
	{
		internal static System.Collections.Generic.List<Currency> Invoke(Config config) => config.Currencies;
	}

	internal sealed class CurrencyNameReader
	{
		internal static string Invoke(Currency currency) => currency.Name;
	}

	internal sealed class CurrencyNameSetter
	{
		internal static void Invoke(Currency currency, string value) => currency.Name = value;
	}

	internal sealed class CurrencySymbolSetter
	{
		internal static void Invoke(Currency currency, string value) => currency.Symbol = value;
	}

	internal sealed partial class CurrencyValueReader
	{
		internal static double Invoke(Currency currency) => currency.Value;
	}

	internal sealed class CurrencyValueSetter
	{
		internal static void Invoke(Currency currency, double value) => currency.Value = value;
	}
}
