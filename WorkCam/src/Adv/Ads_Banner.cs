/*
 * Fetches advertising info from a fixed web endpoint over HTTP and parses the JSON reply without a
 * typed model. Its AdsUrl and ShopLink values are stored in the shared static Program_Settings
 * fields, and the method returns true; any failure shows an error box and returns false.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace WorkCam.Adv
{
    public class Ads_Banner
    {
        // 워크캠 광고 불러오기        
        public async Task<bool> GetAdsInfo()
        {
            using (var httpClient = new HttpClient())
            {
                try
                {                    
                    string url = "https://ads.example/get-ads-info-YOUR_ACCESS_KEY";
                    
                    var response = await httpClient.GetAsync(url);
                    // A non-success HTTP status throws here, so it ends in the same catch and
                    // false result as a network or parse error.
                    response.EnsureSuccessStatusCode();

                    string resultString = await response.Content.ReadAsStringAsync();
                    // The result is dynamic, so a missing AdsUrl or ShopLink key is only found
                    // when those members are read.
                    dynamic resultJson = JsonConvert.DeserializeObject(resultString);
                    Data.Program_Settings._AdsUrl = resultJson.AdsUrl;
                    Data.Program_Settings._ShopLink = resultJson.ShopLink;

                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("에러: " + ex.ToString());
                    return false;
                }                
            }
        }        
    }
}
