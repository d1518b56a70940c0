namespace com.galreno.ad {
	/// <summary>
	/// バナー広告のアタッチ。type, anchor and params are set before build; show and hide follow.
	/// </summary>
	public interface IBannerAttach {
		void settype(string s);
		void setposition(string a);
		void setparam(string k, string v);
		void build();
		void show();
		void hide();
	}
}
