namespace com.galreno.ad {
	/// <summary>
	/// インタースティシャル広告のアタッチ。params are set before build.
	/// </summary>
	public interface IInterstitialAttach {
		void setparam(string k, string v);
		void build();
		void show();
	}
}
