using System;
using Xunit;

public class UrlNormalizerTests {
	/// <summary>
	/// The schemes are resolved at run time, and the expected values come from the same resource
	/// lookups.
	/// </summary>
	private static readonly string primaryScheme = ResourceStrings.ResolveString(-1583419129);
	private static readonly string secondaryScheme = ResourceStrings.ResolveString(-1583419115);

	[Fact]
	public void BareAddressGetsTheChosenPrefix() {
		Assert.Equal(primaryScheme + "example.com/up", UrlNormalizer.NormalizeUrl("example.com/up", true));
		Assert.Equal(secondaryScheme + "example.com/up", UrlNormalizer.NormalizeUrl("example.com/up", false));
	}

	[Fact]
	public void UrlWithTheChosenPrefixIsKept() {
		Assert.Equal(primaryScheme + "example.com", UrlNormalizer.NormalizeUrl(primaryScheme + "example.com", true));
		Assert.Equal(secondaryScheme + "example.com", UrlNormalizer.NormalizeUrl(secondaryScheme + "example.com", false));
	}

	[Fact]
	public void EmptyUrlBecomesTheBarePrefix() {
		// Empty input yields the prefix alone rather than an exception.
		Assert.Equal(primaryScheme, UrlNormalizer.NormalizeUrl(String.Empty, true));
	}

	[Fact]
	public void RejectedUrlThrows() {
		// The message is compared exactly, so changing that resource text breaks this test.
		ArgumentException ex = Assert.Throws<ArgumentException>(() => UrlNormalizer.NormalizeUrl("example.com" + ResourceStrings.ResolveString(-1583425083), true));
		Assert.Equal(ResourceStrings.ResolveString(-1583415562), ex.Message);
	}
}
