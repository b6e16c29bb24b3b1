/*
 * Checks with xUnit the kcal range, parsing fallback, range formatting, METs table lookups and
 * UI-language label choice. The table test needs mets.csv beside the test binaries.
 */
using System.Globalization;
using TSUBOSSIE_NETstandard;
using TSUBOSSIE_NETstandard.GENERIC;
using TSUBOSSIE_NETstandard.GENERIC.STRING;
using TSUBOSSIE_NETstandard.SPORTS;
using TSUBOSSIE_WPF.WPF_SPORTS;
using Xunit;
using 消費カロリーから運動_WPF__20210221__;

public class RuleTests
{
    [Fact]
    public void MetsToKcalGivesTheRangeAndPassesNaNOn()
    {
        minmaxdbl kcal = METSCALC.metsTOkcal(6d, 2d, 60d);
        // 6 METs × 2 h × 60 kg = 720, and 1.05 × 720 = 756; the 6 is decimal-place precision.
        Assert.Equal(720d, kcal.min, 6);
        Assert.Equal(756d, kcal.max, 6);
        // A NaN weight carries through the multiplication to both ends.
        Assert.True(double.IsNaN(METSCALC.metsTOkcal(1d, 24d, double.NaN).max));
    }

    [Fact]
    public void StrToDblFallsBackWhereTextIsNoNumber()
    {
        Assert.Equal(62.5d, DOUBLE.strTOdbl("62.5", double.NaN));
        Assert.True(double.IsNaN(DOUBLE.strTOdbl("", double.NaN)));
        Assert.Equal(-1d, DOUBLE.strTOdbl("abc", -1d));
    }

    [Fact]
    public void MinmaxRoundsBothEndsAndWritesNaNAndInfinity()
    {
        // 359.96 rounds to 360.0 at one digit, and the ends are joined by a full-width tilde.
        Assert.Equal("360.0～378.0kcal", new minmaxdbl { min = 359.96, max = 378 }.minmax(1, "kcal"));
        NumberFormatInfo number = NumberFormatInfo.CurrentInfo;
        // 0/0 is NaN and 1/0 positive infinity; the expected symbols come from the current culture
        // because ToString uses it.
        Assert.Equal(number.NaNSymbol + "～" + number.PositiveInfinitySymbol + "％", new minmaxdbl { min = 0d / 0d, max = 1d / 0d }.minmax(1, "％"));
    }

    [Fact]
    public void MetsReadsTheShippedTableFromTheProgramFolder()
    {
        string domain = IN_GENERIC.central(false);
        // Code 12150 must be in the shipped table with 8.0, and 99999 must be absent so the
        // fallback -1 comes back.
        Assert.Equal(8.0d, METS.codeTOmets(domain, 12150, double.NaN));
        Assert.Equal("ランニング", METS.codeTOkind_dictionary(domain, true)[12150]);
        Assert.Equal("ランニング（全般）", METS.codeTOkind_dictionary(domain, false)[12150]);
        Assert.Equal(8.0d, METS.codeTOmets_dictionary(domain, null)[12150]);
        Assert.Equal(-1d, METS.codeTOmets(domain, 99999, -1d));
    }

    [Fact]
    public void LabelsFollowTheUiLanguage()
    {
        CultureInfo before = CultureInfo.CurrentUICulture;
        try
        {
            CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
            Assert.Equal("体重", LANGUAGE.体重().str());
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            Assert.Equal("Weight", LANGUAGE.体重().str());
        }
        finally
        {
            // Restoring in finally keeps the changed culture from leaking into later tests even
            // when an assertion fails.
            CultureInfo.CurrentUICulture = before;
        }
    }
}
