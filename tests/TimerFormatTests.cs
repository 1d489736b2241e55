/*
 * Checks that FormatTime keeps only the seconds, two digits: 75 gives 15.
 */
using Xunit;

public class TimerFormatTests
{
	[Fact]
	public void FormatTimeShowsOnlyTheSecondsZeroPadded()
	{
		Assert.Equal("15", TimerFormat.FormatTime(75));
		Assert.Equal("05", TimerFormat.FormatTime(5));
	}
}
