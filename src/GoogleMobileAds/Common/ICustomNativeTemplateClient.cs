using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Assets are looked up by key, and GetAvailableAssetNames lists the keys the getters accept.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        // Retrieves the ad's template id.
        string GetTemplateId();

        // Returns the image asset for given asset key.
        byte[] GetImageByteArray(string key);

        // Returns the list of available asset names.
        List<string> GetAvailableAssetNames();

        // Returns the text asset for given asset key.
        string GetText(string key);

        // Notifies the adloader that the ad was clicked.
        void PerformClick(string assetName);

        // Notifies the adloader that impression was recorded.
        void RecordImpression();
    }
}
