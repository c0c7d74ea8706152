/*
 * Checks that ConfigNode.Parse exposes JSON text through dynamic member access and turns a null
 * input into a ConfigException.
 */
using App2;
using Xunit;

namespace FMRTE.Tests
{
	public class StartTests
	{
		[Fact]
		public void SettingsTextParsesIntoDynamicValues()
		{
			dynamic parsed = ConfigNode.Parse("{\"name\":\"abc\",\"count\":\"42\",\"inner\":{\"label\":\"xyz\"}}");
			Assert.Equal("abc", (string)parsed.name);
			// The JSON value is the string "42", yet casting the dynamic member to int yields 42.
			Assert.Equal(42, (int)parsed.count);
			Assert.Equal("xyz", (string)parsed.inner.label);
		}

		[Fact]
		public void MissingSettingsTextBecomesConfigException()
		{
			ConfigException error = Assert.Throws<ConfigException>(() => ConfigNode.Parse(null));
			// Type names the underlying exception, and ToString starts with that name followed by
			// ": ".
			Assert.Equal("ArgumentException", error.Type);
			Assert.StartsWith("ArgumentException: ", error.ToString());
		}
	}
}
