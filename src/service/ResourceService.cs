/*
 * Loads the course catalog as JSON. It downloads /resource/{appId}.json as UTF-8 and saves it to
 * data/resource_{appId}.json, and when the download throws a WebException it parses that saved
 * copy instead.
 */
using System;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace MivoTo.src.service
{
    class ResourceService
    {
        /// <summary>
        /// 获取资源目录：从文件服务器读取，并在 data 下保存一份；服务器连不上时使用保存的一份
        /// </summary>
        public static JObject refreshAllResource(string appId)
        {
            string url = DownloadUtil.getDownloadUrl("/resource/" + appId + ".json", false);
            string localPath = FileUtils.getDataRoot("/data/resource_" + appId + ".json");
            string content;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    content = client.DownloadString(url);
                }
                FileUtils.writeToFile(localPath, content);
            }
            catch (WebException e)
            {
                // Only a WebException falls back here; other errors, and bad JSON from either
                // source, reach the caller.
                content = FileUtils.readFromFile(localPath);
            }
            return JObject.Parse(content);
        }
    }
}
