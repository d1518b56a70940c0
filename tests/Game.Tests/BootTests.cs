/*
 * Boots a fresh game: with the server answering, settings are saved (ad margin 20), the named ads
 * exist and only the title is loaded; without the server, boot logs the failure and never reaches
 * the title.
 */
using System.Linq;
using com.galreno;
using com.galreno.ad;
using Xunit;

public class BootTests
{
	[Fact]
	public void Boot_downloads_the_settings_creates_the_ads_and_goes_to_the_title ()
	{
		using (var game = new Game ().Boot ()) {
			Assert.Equal (new[] { "title" }, Game.Loaded);
			Assert.True (GameEnv.is設定完了 ());
			Assert.Equal ("20", UnityEngine.PlayerPrefs.GetString ("広告とボタンの余白"));
			Assert.NotNull (Ad.getバナー ("ヘッダー"));
			Assert.NotNull (Ad.getインターステシャル ("起動後インターステシャル"));
			Assert.NotNull (Ad.get動画広告 ("ヒント動画"));
		}
	}

	[Fact]
	public void A_failed_download_keeps_boot ()
	{
		using (var game = new Game (withServer: false).Boot ()) {
			Assert.True (game.Logged ("ローディングに失敗した。アプリを起動しません。"));
			Assert.Contains ("boot", Game.Loaded);
			Assert.DoesNotContain ("title", Game.Loaded);
		}
	}
}
