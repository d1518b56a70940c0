namespace com.galreno.ad {
	/// <summary>
	/// 動画広告のアタッチ。The finish callback gets true when the movie was skipped.
	/// </summary>
	public interface IMovieAttach {
		void setparam(string k, string v);
		void build();
		void setOnFinish(System.Action<bool> a);
		void setOnError(System.Action a);
		void show();
	}
}
