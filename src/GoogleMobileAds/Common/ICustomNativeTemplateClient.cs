using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // This interface is required to avoid Unity IL2CPP AOT compilation issues when used in
    // conjunction with System.Reflection.Assembly.Load().
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        /// <summary>
        /// The names returned here are the keys for GetText, GetImageByteArray and PerformClick.
        /// </summary>
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
