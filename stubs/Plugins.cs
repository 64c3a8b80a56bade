// Stand-ins for what is not served here: Unity's UI module and DOTween (nothing called), I2 Localization
// and the Umeng analytics SDK (not rebuilt: it logs that it started).
namespace UnityEngine.UI { }

namespace DG.Tweening { }

namespace I2.Loc {
	public static class LocalizationManager {
		public static string CurrentLanguage { get; set; }
	}

	public class LanguageSource : UnityEngine.MonoBehaviour { }
}

namespace Umeng {
	public static class Analytics {
		public static void StartWithAppKeyAndChannelId (string appKey, string channelId) => UnityEngine.Debug.Log ("Umeng analytics started");
	}
}
