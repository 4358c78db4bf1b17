using Xunit;

public class SaveTests
{
	[Fact]
	public void FirstLaunchWritesTheDefaultSave()
	{
		// With no save present, one frame of the main menu must create every default key checked
		// below.
		new Play().Do("load mainmenu", "frames 1");
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("conquer_record"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("jumper_record"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("delivery_record"));
		Assert.True(CryptoPlayerPrefs.HasKey("earned_stars"));
		Assert.True(CryptoPlayerPrefs.HasKey("c10_toycar"));
		Assert.True(CryptoPlayerPrefs.HasKey("delivery10_toycar"));
		// The record exists only through the encrypted layer, so the plain store holds no key
		// under the readable name.
		Assert.False(UnityEngine.PlayerPrefs.HasKey("conquer_record"));
		Play.NoErrors();
	}

	[Fact]
	public void OlderSaveGetsTheDeliveryKeysAndLaterLaunchesWriteNothing()
	{
		Play play = new Play();
		// Two keys seeded before launch make this an existing save that lacks the delivery keys.
		CryptoPlayerPrefs.SetInt("earned_stars", 7);
		CryptoPlayerPrefs.SetInt("conquer_record", 4);
		play.Do("load mainmenu", "frames 1");
		Assert.Equal(7, CryptoPlayerPrefs.GetInt("earned_stars"));
		Assert.Equal(4, CryptoPlayerPrefs.GetInt("conquer_record"));
		// Seeded values survive, while the missing records default to 1 and canyon_10 defaults to
		// 0.
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("delivery_record"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("snow_record"));
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("canyon_10"));
		Assert.True(CryptoPlayerPrefs.HasKey("delivery1_toycar"));

		CryptoPlayerPrefs.SetInt("snow_record", 5);
		// Counting every stored entry shows whether the second launch adds any key, and
		// snow_record staying at 5 shows existing values are not reset.
		int keys = UnityEngine.Engine.Prefs.Count;
		play.Do("load mainmenu", "frames 1");
		Assert.Equal(5, CryptoPlayerPrefs.GetInt("snow_record"));
		Assert.Equal(keys, UnityEngine.Engine.Prefs.Count);
	}
}
