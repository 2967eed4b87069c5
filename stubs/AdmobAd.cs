// Stand-in for the AdMob ad plugin that loadNewGame calls: there is no ad service here, so it shows no ad.
public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd();
	public static AdmobAd Instance() => instance;
	public void LoadInterstitialAd() { }
}
