/*
 * Read access to a loaded custom template ad: its template id, its asset names, text or image
 * bytes by key, and click and impression reporting.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public interface ICustomNativeTemplateClient
	{
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
	}
}
